/*
 * Plays boss attack animation 3 and puts a new "Bus" item three units ahead of the boss, facing
 * its way; the other hooks do nothing.
 */
using UnityEngine;

public class BusGo_Posture : BossPosture {

		public override void DoAttack(){
		BasicBoss.ins.ChangeAnimator_DoAttack(3);
				//create an item

				dradevan.Item.ItemNode item=dradevan.Item.ItemManager.CreateSingleItem( "Bus");
				// The item keeps its own spawn height; only x and z are taken from the boss.
				float oriY=item.transform.position.y;
		item.transform.position=BasicBoss.ins.transform.position;
				Vector3 newPosition=item.transform.position;
				newPosition.y=oriY;
				item.transform.position=newPosition;

				// Rotation is copied before Translate, so the local-space move goes along the
				// boss's forward.
				item.transform.rotation=BasicBoss.ins.transform.rotation;
				item.transform.Translate(Vector3.forward*3);
		}
	public override void HurtPoint(){
	}

	public override void AttackEnd(){

	}


	
	public override void InterruptSkill(){

	}




}
