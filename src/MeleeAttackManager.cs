/*
 * Resolves one boss melee attack: the player's offset is turned into the boss's local frame and
 * tested against that attack's hurt boxes, and the first box holding it applies melee damage once.
 */
using UnityEngine;

public static class MeleeAttackManager
{
	public static void DoAttack(int iMeleeID){
		if (null == PlayerManager.ins || null == BasicBoss.ins) {
						return;
				}

		Vector3 tg = PlayerManager.ins.transform.position - BasicBoss.ins.transform.position;
		
		Vector3 ctg;
		ctg = new Vector3 ();
		// Dotting with each unit axis gives local coordinates; with an unrotated boss an offset of
		// (1, 0, 2) stays (1, 0, 2), inside the verticalCut box.
		ctg.x = Vector3.Dot (tg, (BasicBoss.ins.transform.right.normalized));
		ctg.y = Vector3.Dot (tg, BasicBoss.ins.transform.up.normalized);
		ctg.z = Vector3.Dot (tg, BasicBoss.ins.transform.forward.normalized);

		int idamageType = -1;
		HurtBox[] AnAttackBox;

		switch ((Enum_BossMeleeAttack)iMeleeID) {
		case Enum_BossMeleeAttack.crossCut:
			idamageType = 1;
			AnAttackBox = new HurtBox[2];
			AnAttackBox[0] = new HurtBox(-3.9f, 3.9f, 1.2f, 2.6f, 0, 2);
			AnAttackBox[1] = new HurtBox(-2.5f, 2.5f, 0, 5f, 0, 2);
			break;
		case Enum_BossMeleeAttack.verticalCut:
			idamageType = 1;
			AnAttackBox = new HurtBox[1];
			AnAttackBox[0] = new HurtBox(-2.5f,2.5f,0,5f,0,2);
			break;
		default:
			// Unknown ids get an empty array, so the loop finds no hit.
			AnAttackBox = new HurtBox[0];
			Debug.LogError("触发了未知的boss近身攻击"+iMeleeID);
			break;

		}


						for (int i = 0; i < AnAttackBox.Length; ++i) {
						if(AnAttackBox[i].IsPtInBox(ctg))
						{
							PlayerManager.ins.SufferMelee(idamageType);
							return;
						}
				}
		


	}
}
