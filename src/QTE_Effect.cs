/*
 * Spawns a UI effect prefab under this object's parent at start, 220 units above its origin.
 */
using UnityEngine;
using dradevan.Tools;

public class QTE_Effect : MonoBehaviour
{
    // Use this for initialization
    private void Start()
    {
		GameObject NewObj = ConstTools.NewPrefab_Effect("Eff_UI_JiLuYi", transform.parent);
        NewObj.transform.localPosition = new Vector3(0, 220, 0);
    }
}
