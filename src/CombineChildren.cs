/*
 * Merges the meshes of every enabled child renderer under this object into one mesh per shared
 * material at startup. Start collects mesh instances grouped by material in a hashtable, hides the
 * source renderers, then builds the combined meshes: on this object when only one material was
 * found, otherwise on new child objects. The component disables itself when done.
 */
using UnityEngine;
using System.Collections;

[AddComponentMenu ("Mesh/Combine Children")]

public class CombineChildren : MonoBehaviour {
	public bool generateTriangleStrips = true;
	
	void Start () {
		MeshFilter[] filters = GetComponentsInChildren<MeshFilter>();
		Matrix4x4 myTransform = transform.worldToLocalMatrix;
		Hashtable materialToMesh = new Hashtable();
		
		for (int i=0;i<filters.Length;i++) {
			MeshFilter filter = filters[i];
			Renderer curRenderer = filters[i].renderer;
			MeshCombineUtility.MeshInstance instance;
			instance  = new MeshCombineUtility.MeshInstance ();
			instance.mesh = filter.sharedMesh;
			if(curRenderer != null && curRenderer.enabled && instance.mesh != null) {
				// Maps each child mesh into this object's local space, so the combined mesh lines
				// up when drawn under this transform.
				instance.transform = myTransform * filter.transform.localToWorldMatrix;
				
				Material[] materials = curRenderer.sharedMaterials;
				for (int m=0;m<materials.Length;m++) {
					// Materials beyond the mesh's submesh count reuse its last submesh; three
					// materials on a two-submesh mesh give indices 0, 1, 1.
					instance.subMeshIndex = System.Math.Min(m, instance.mesh.subMeshCount - 1);

					ArrayList objects = (ArrayList)materialToMesh[materials[m]];
					if (objects != null) {
						objects.Add(instance);	
					}
					else
					{	
						objects = new ArrayList ();
						objects.Add(instance);
						materialToMesh.Add (materials[m], objects);
					}	
				}
			
				curRenderer.enabled = false;

                // Every combined filter's object other than this one is deactivated; ones skipped
                // above for a missing mesh or a disabled or absent renderer stay as they are.
                if (filter.gameObject != gameObject)
                    filter.gameObject.SetActive(false);
			}

		}
		
		foreach (DictionaryEntry de in materialToMesh) {

			ArrayList elements  = (ArrayList)de.Value;
			MeshCombineUtility.MeshInstance[] instances= (MeshCombineUtility.MeshInstance[])elements.ToArray(typeof(MeshCombineUtility.MeshInstance));
			
			
			// With a single material the result goes on this object itself, adding a filter and
			// renderer first if missing.
			if (materialToMesh.Count == 1) {
				if (GetComponent(typeof(MeshFilter)) == null)
					gameObject.AddComponent(typeof(MeshFilter));
				if (!GetComponent("MeshRenderer"))
					gameObject.AddComponent<MeshRenderer>();
				MeshFilter filter = (MeshFilter)GetComponent(typeof(MeshFilter));
				filter.mesh = MeshCombineUtility.Combine(instances, generateTriangleStrips);
				renderer.material = (Material)de.Key;
				renderer.enabled = true;
			}
			else
			{
				// Each material gets its own child with an identity local transform, since the
				// instance matrices are already relative to this object.
				GameObject go = new GameObject("Combined mesh");
				go.transform.parent = transform;
				go.transform.localScale = Vector3.one;
                go.transform.localRotation = Quaternion.identity;
			    go.transform.localPosition = Vector3.zero;

			    go.AddComponent(typeof(MeshFilter));
				go.AddComponent<MeshRenderer>();
				go.renderer.material = (Material)de.Key;
				MeshFilter filter = (MeshFilter)go.GetComponent(typeof(MeshFilter));
				filter.mesh = MeshCombineUtility.Combine(instances, generateTriangleStrips);
			}	
		}
		
		enabled = false;
	}
}
