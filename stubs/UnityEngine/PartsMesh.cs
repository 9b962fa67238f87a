// Stand-in for UnityEngine's Mesh, MeshFilter, CombineInstance and BoneWeight: keeps the mesh data; CombineMeshes really concatenates it.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct BoneWeight
	{
		public int boneIndex0 { get; set; }
		public int boneIndex1 { get; set; }
		public int boneIndex2 { get; set; }
		public int boneIndex3 { get; set; }
	}

	public struct CombineInstance
	{
		public Mesh mesh { get; set; }
		public int subMeshIndex { get; set; }
		public Matrix4x4 transform { get; set; }
	}

	public sealed class MeshFilter : Component
	{
		public Mesh sharedMesh { get; set; }
	}

	public sealed class Mesh : Object
	{
		List<int[]> subMeshes = new List<int[]>();

		public Vector3[] vertices { get; set; } = new Vector3[0];
		public Vector3[] normals { get; set; } = new Vector3[0];
		public Vector2[] uv { get; set; } = new Vector2[0];
		public BoneWeight[] boneWeights { get; set; } = new BoneWeight[0];
		public Matrix4x4[] bindposes { get; set; } = new Matrix4x4[0];

		public int vertexCount { get { return vertices.Length; } }
		public int subMeshCount { get { return subMeshes.Count; } }

		// All submeshes' triangles in order; setting them makes a single submesh.
		public int[] triangles
		{
			get
			{
				List<int> all = new List<int>();
				foreach (int[] s in subMeshes) all.AddRange(s);
				return all.ToArray();
			}
			// This stub keeps any array as the single submesh without checking it, whereas Unity
			// reports an error when an index refers to a vertex at or past the vertex count.
			set { subMeshes = new List<int[]> { value }; }
		}

		public void Clear()
		{
			vertices = new Vector3[0];
			normals = new Vector3[0];
			uv = new Vector2[0];
			boneWeights = new BoneWeight[0];
			subMeshes = new List<int[]>();
		}

		/// <summary>
		/// Empty in this stub, and the mesh keeps no bounds at all; Unity's RecalculateBounds
		/// recomputes the mesh's bounding box from its vertices.
		/// </summary>
		public void RecalculateBounds() { }

		// Each instance adds all its mesh's vertices and the triangles of its subMeshIndex, shifted by the vertices before it;
		// with useMatrices the points and normals go through the instance's matrix.
		public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices)
		{
			List<Vector3> verts = new List<Vector3>(), norms = new List<Vector3>();
			List<Vector2> uvs = new List<Vector2>();
			List<BoneWeight> weights = new List<BoneWeight>();
			List<int[]> subs = new List<int[]>();
			List<int> merged = new List<int>();
			bool anyNormals = false, anyUv = false, anyWeights = false;
			foreach (CombineInstance ci in combine)
			{
				Mesh m = ci.mesh;
				if ((object)m == null) continue;
				int offset = verts.Count, n = m.vertexCount;
				Matrix4x4 t = ci.transform;
				for (int i = 0; i < n; i++)
				{
					verts.Add(useMatrices ? Apply(t, m.vertices[i], 1f) : m.vertices[i]);
					Vector3 normal = i < m.normals.Length ? m.normals[i] : new Vector3(0f, 0f, 0f);
					norms.Add(useMatrices ? Apply(t, normal, 0f).normalized : normal);
					uvs.Add(i < m.uv.Length ? m.uv[i] : new Vector2(0f, 0f));
					weights.Add(i < m.boneWeights.Length ? m.boneWeights[i] : new BoneWeight());
				}
				anyNormals |= m.normals.Length > 0;
				anyUv |= m.uv.Length > 0;
				anyWeights |= m.boneWeights.Length > 0;
				int[] src = ci.subMeshIndex < m.subMeshes.Count ? m.subMeshes[ci.subMeshIndex] : new int[0];
				int[] tris = new int[src.Length];
				for (int i = 0; i < src.Length; i++) tris[i] = src[i] + offset;
				if (mergeSubMeshes) merged.AddRange(tris); else subs.Add(tris);
			}
			if (mergeSubMeshes) subs.Add(merged.ToArray());
			vertices = verts.ToArray();
			normals = anyNormals ? norms.ToArray() : new Vector3[0];
			uv = anyUv ? uvs.ToArray() : new Vector2[0];
			boneWeights = anyWeights ? weights.ToArray() : new BoneWeight[0];
			subMeshes = subs;
		}

		// m * (v, w): w = 1 for a point, 0 for a direction.
		static Vector3 Apply(Matrix4x4 m, Vector3 v, float w)
		{
			return new Vector3(
				m.m00 * v.x + m.m01 * v.y + m.m02 * v.z + m.m03 * w,
				m.m10 * v.x + m.m11 * v.y + m.m12 * v.z + m.m13 * w,
				m.m20 * v.x + m.m21 * v.y + m.m22 * v.z + m.m23 * w);
		}
	}
}
