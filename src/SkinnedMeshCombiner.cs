/*
 * Merges every child SkinnedMeshRenderer into one skinned mesh on this object at Start. Bone
 * weights are re-indexed into one shared bone list, and the meshes are combined into this object's
 * local space. Each renderer's main texture is packed into one atlas, and the combined UVs are
 * remapped into each source's atlas rect. The source GameObjects are destroyed, and an added
 * SkinnedMeshRenderer gets a new Diffuse material, the bones, the weights and the bind poses.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkinnedMeshCombiner : MonoBehaviour {

	void Start () {
		SkinnedMeshRenderer[] renders = GetComponentsInChildren<SkinnedMeshRenderer>();
		
		List<Transform> bones = new List<Transform>();
		List<BoneWeight> boneWeights = new List<BoneWeight>();
		List<CombineInstance> combineInstances = new List<CombineInstance>();
		List<Texture2D> textures = new List<Texture2D>();
		
		int subMeshCount = 0;
		foreach(SkinnedMeshRenderer render in renders)
		{
			subMeshCount += render.sharedMesh.subMeshCount;
		}
		
		int[] vertexLength = new int[subMeshCount];
		
		
		int boneOffset = 0;
		for(int i = 0;i < renders.Length;i++)
		{
			SkinnedMeshRenderer render = renders[i];
			
			BoneWeight[] meshBoneWeights = render.sharedMesh.boneWeights;
			
			foreach(BoneWeight boneWeight in meshBoneWeights)
			{
				BoneWeight newBoneWeight = boneWeight;
				
				// Bone indices are local to each source mesh, so adding the number of bones
				// already appended points them at the right entries of the concatenated bones
				// list. For example, after a renderer with 20 bones, index 3 of the next mesh
				// becomes 23.
				newBoneWeight.boneIndex0 += boneOffset;
				newBoneWeight.boneIndex1 += boneOffset;
				newBoneWeight.boneIndex2 += boneOffset;
				newBoneWeight.boneIndex3 += boneOffset;
				
				boneWeights.Add(newBoneWeight);
			}
			
			boneOffset += render.bones.Length;
			
			//bones
			Transform[] meshBones = render.bones;
			
			foreach(Transform bone in meshBones)
			{
				bones.Add(bone);
			}
			
			//textures
			if(render.material.mainTexture != null)
			{
				textures.Add(render.renderer.material.mainTexture as Texture2D);
			}
			else
			{
				textures.Add(Texture2D.whiteTexture);
			}
			
			//combine instance
			CombineInstance ci = new CombineInstance();
			ci.mesh = render.sharedMesh;
			vertexLength[i] = ci.mesh.vertexCount;
			// Maps each source mesh from its own space into this object's local space, so the
			// combined mesh keeps where the sources were placed.
			ci.transform = transform.worldToLocalMatrix * render.transform.localToWorldMatrix;
			combineInstances.Add(ci);
			
			
			Destroy(render.gameObject);
		}
		
		
		List<Matrix4x4> bindposes = new List<Matrix4x4>();
		
		for(int i = 0;i < bones.Count;i++)
		{
			// Bind poses are built in the same order as bones, so index i in bones, bone weights
			// and bindposes refers to the same bone.
			bindposes.Add(bones[i].worldToLocalMatrix * transform.localToWorldMatrix);
		}
		
		SkinnedMeshRenderer r = gameObject.AddComponent<SkinnedMeshRenderer>();
		r.sharedMesh = new Mesh();
		// With mergeSubMeshes true, every source ends up in a single submesh, so the one new
		// material covers the whole result.
		r.sharedMesh.CombineMeshes(combineInstances.ToArray(),true,true);
		
		Texture2D texture= new Texture2D(128,128);
		// PackTextures returns one rect per input texture, in input order; renderers without a
		// main texture get a plain white rect.
		Rect[] packingResult = texture.PackTextures(textures.ToArray(),0);
		
		Vector2[] uvs = r.sharedMesh.uv;
		
		Vector2[] newUv = new Vector2[uvs.Length];
		
		//scale and offset uv
		int textureIndex = 0;
		int offset = 0;
		
		for(int i = 0;i < newUv.Length;i ++)
		{
			newUv[i].x =  Mathf.Lerp(packingResult[textureIndex].xMin,packingResult[textureIndex].xMax,uvs[i].x);
			newUv[i].y =  Mathf.Lerp(packingResult[textureIndex].yMin,packingResult[textureIndex].yMax,uvs[i].y);
			
			// Moves to the next atlas rect once i reaches the end of the current mesh's vertex range; for
			// lengths 100 and 50, vertices 0 to 99 use rect 0.
			if(i + 1 >= vertexLength[textureIndex] + offset)
			{
				offset += vertexLength[textureIndex];
				textureIndex ++;
			}
		}
		
		
		Material newMat = new Material(Shader.Find("Diffuse"));
		newMat.mainTexture = texture;
  		
		r.sharedMesh.uv = newUv;
		r.sharedMaterial = newMat;
		
		r.bones = bones.ToArray();
		r.sharedMesh.boneWeights = boneWeights.ToArray();
		r.sharedMesh.bindposes = bindposes.ToArray();
		r.sharedMesh.RecalculateBounds();
	}
}
