// Stand-in for Unity Standard Assets' MeshCombineUtility (used by src/CombineChildren.cs): concatenates the
// meshes' vertices, uv and triangles, each vertex moved by its instance's matrix.
using System.Collections.Generic;
using UnityEngine;

public class MeshCombineUtility
{
	public struct MeshInstance
	{
		public Mesh mesh;
		public int subMeshIndex;
		public Matrix4x4 transform;
	}

	/// <summary>
	/// One mesh of all instances. The engine stand-in's Mesh keeps a single triangle list, so every subMeshIndex
	/// reads that list, and there are no triangle strips to generate.
	/// </summary>
	public static Mesh Combine(MeshInstance[] combines, bool generateStrips)
	{
		var vertices = new List<Vector3>();
		var uv = new List<Vector2>();
		var triangles = new List<int>();
		foreach (MeshInstance combine in combines)
		{
			if (combine.mesh == null) continue;
			int offset = vertices.Count;
			Vector3[] meshVertices = combine.mesh.vertices;
			Vector2[] meshUv = combine.mesh.uv;
			for (int i = 0; i < meshVertices.Length; i++)
			{
				vertices.Add(combine.transform.MultiplyPoint3x4(meshVertices[i]));
				uv.Add(i < meshUv.Length ? meshUv[i] : Vector2.zero);
			}
			foreach (int index in combine.mesh.triangles) triangles.Add(index + offset);
		}
		var mesh = new Mesh();
		mesh.name = "Combined Mesh";
		mesh.vertices = vertices.ToArray();
		mesh.uv = uv.ToArray();
		mesh.triangles = triangles.ToArray();
		return mesh;
	}
}
