/*
 * Manages four screen slots for pop-up message effects with a static flag array. Load_DanMu takes
 * the first free slot and spawns the effect. It passes the effect the slot index and
 * OnDestroyMyCall, so the effect frees its slot when it reports back. If all four slots are busy,
 * nothing spawns. Load_DanMu_Normal spawns an effect without taking a slot, and InitDanMu frees
 * every slot.
 */
using UnityEngine;
using PathologicalGames;
using dradevan.Item;
using dradevan.Tools;

public class DanMuUI {

    static bool[] objDanMu = new bool[4] { false, false, false, false };

    public static void InitDanMu()
    {
        for (int i = 0; i < objDanMu.Length; i++)
        {
            objDanMu[i] = false;
        }
    }

    static int GetDanMu()
    {
        for (int i = 0; i < objDanMu.Length; i++)
        {
            if (objDanMu[i] == false)
            {
                return i;
            }
        }

        // -1 means all four slots are taken.
        return -1;
    }

    private static void OnDestroyMyCall(int index)
    {
        objDanMu[index] = false;
    }

    public static void Load_DanMu(Enum_Effect_DanMu_UI effcet_DanMu, Transform objParentThis)
    {
        int index = GetDanMu();
        if (index == -1)
        {
            return;
        }

        // The slot is marked before spawning, so it is held from this point on.
        objDanMu[index] = true;

         GameObject prefabObss = null;
        prefabObss = ConstTools.NewPrefab_Effect(effcet_DanMu.ToString(), objParentThis);

        AnimatorNew_TP_TS_TA goWithSpawnPool = prefabObss.GetComponent<AnimatorNew_TP_TS_TA>();
        goWithSpawnPool.orderIndex = index;
        goWithSpawnPool.OnDestroyMyCall = OnDestroyMyCall;
    }

    public static void Load_DanMu_Normal(Enum_Effect_DanMu_UI effcet_DanMu, Transform objParentThis)
    {
        GameObject prefabObss = ConstTools.NewPrefab_Effect(effcet_DanMu.ToString(), objParentThis);
    }


}
