/*
 * Holds a public GameObject list and disables its own component when Start runs.
 */
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("DRADEVAN/LuaFramework_Collector")]
public class LuaFramework_Collector : MonoBehaviour
{
    public List<GameObject> list;

	// Use this for initialization
	void Start () {
        enabled = false;
	}
}
