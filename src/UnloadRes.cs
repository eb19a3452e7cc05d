/*
 * On destroy, unloads each non-null material and texture in the two inspector lists with
 * Resources.UnloadAsset, then empties both lists so they hold no references.
 */
using UnityEngine;
using System.Collections.Generic;
using dradevan.Tools;


//卸载资源
[AddComponentMenu("DRADEVAN/UnloadRes")]
public class UnloadRes : MonoBehaviour {
    public List<Material> listMaterials;
    public List<Texture> listTextrue;
    // Use this for initialization
    void Start() { }

    void OnDestroy()
    {
        int iCount = 0;
        int i = 0;
        if (listMaterials != null)
        {
            iCount = listMaterials.Count;
            for (i = 0; i < iCount; ++i)
            {
                // Null entries, such as unassigned slots, are skipped.
                if (listMaterials[i] != null)
                {
                    Resources.UnloadAsset(listMaterials[i]);
                }
            }
        }
        if (listTextrue != null)
        {
            iCount = listTextrue.Count;
            for (i = 0; i < iCount; ++i)
            {
                if (listTextrue[i] != null)
                {
                    Resources.UnloadAsset(listTextrue[i]);
                }
            }
        }
        if (listMaterials != null) listMaterials.Clear();
        if (listTextrue != null) listTextrue.Clear();
    }
}
