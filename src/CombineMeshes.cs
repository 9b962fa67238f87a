/*
 * Merges the meshes under the listed objects into one mesh on this object, grouped by material.
 * Combine can also be run from the component's context menu. It sorts every submesh into a bucket
 * by material name, merges each bucket into one mesh, joins those meshes as submeshes in material
 * order and gives this object's MeshRenderer the matching materials.
 */
using UnityEngine;
using System.Collections;

public class CombineMeshes : MonoBehaviour
{
    // Use this to add objects in to be combined into mesh.
    public GameObject[] Objects;

    /// <summary>
    /// Linear search by name that returns the first match or -1, so two different materials with
    /// the same name share the first one's bucket.
    /// </summary>
    int Contains(ArrayList searchList, string searchName)
    {
        for (int i = 0; i < searchList.Count; i++)
        {
            if ( ((Material)searchList[i]).name == searchName)
            {
                return i;
            }
        }
        return -1;
    }

    [ContextMenu("Combine")]
    public void Combine()
    {
        //Add used materials to list
        ArrayList materials = new ArrayList();  //list of materials
        ArrayList combineInstanceArrays = new ArrayList(); //sorted list of CombineInstances
        foreach (GameObject g in Objects)
        {
            // Unity's bool conversion is false for null or destroyed objects, so empty slots are
            // skipped.
            if (!(bool)g)
            {
                continue;
            }

            MeshFilter[] meshFilters = g.GetComponentsInChildren<MeshFilter>();
            foreach (MeshFilter meshFilter in meshFilters)
            {

                MeshRenderer meshRenderer = meshFilter.GetComponent<MeshRenderer>();
                if (!(bool)meshRenderer)
                {
                    Debug.LogError("MeshFilter does not have a coresponding MeshRenderer.");
                    continue;
                }


                // Submesh s is paired with material s, so a renderer whose material count differs
                // from its submesh count is skipped.
                if (meshRenderer.sharedMaterials.Length != meshFilter.sharedMesh.subMeshCount)
                {
                    Debug.LogError("Mismatch between material count and submesh count. Is this the correct MeshRenderer?");
                    continue;
                }

                for (int s = 0; s < meshFilter.sharedMesh.subMeshCount; s++)
                {
                    int materialArrayIndex = Contains(materials, meshRenderer.sharedMaterials[s].name);
                    if (materialArrayIndex == -1)
                    {
                        materials.Add(meshRenderer.sharedMaterials[s]);
                        materialArrayIndex = materials.Count - 1;
                    }

                    // A list is added for each submesh, so there are never fewer lists than
                    // materials and materialArrayIndex stays a valid index.
                    combineInstanceArrays.Add(new ArrayList());

                    CombineInstance combineInstance = new CombineInstance();
                    // Vertices are baked into this object's local coordinates, so its renderer
                    // draws them at their original world positions.
                    combineInstance.transform = transform.worldToLocalMatrix * meshRenderer.transform.localToWorldMatrix;
                    combineInstance.subMeshIndex = s;
                    combineInstance.mesh = meshFilter.sharedMesh;

                    (combineInstanceArrays[materialArrayIndex] as ArrayList).Add(combineInstance);
                }
            }
        }

        // Get / Create mesh filter
        MeshFilter meshFilterCombine = gameObject.GetComponent<MeshFilter>();
        if (!(bool)meshFilterCombine)
        {
            meshFilterCombine = gameObject.AddComponent<MeshFilter>();
        }


        // Combine by material index into per-material meshes
        // also, Create CombineInstance array for next step
        Mesh[] meshes = new Mesh[materials.Count];
        CombineInstance[] combineInstances = new CombineInstance[materials.Count];

        for (int m = 0; m < materials.Count; m++)
        {
            CombineInstance[] combineInstanceArray = (combineInstanceArrays[m] as ArrayList).ToArray(typeof(CombineInstance)) as CombineInstance[];
            meshes[m] = new Mesh();
            meshes[m].CombineMeshes(combineInstanceArray, true, true);

           
            combineInstances[m] = new CombineInstance();
            combineInstances[m].mesh = meshes[m];
            combineInstances[m].subMeshIndex = 0;
        }


        // Combine into one


        meshFilterCombine.sharedMesh = new Mesh();
        // mergeSubMeshes is false, so bucket m becomes submesh m and lines up with material m. The
        // matrices were already applied in the first pass.
        meshFilterCombine.sharedMesh.CombineMeshes(combineInstances, false, false);


        // Destroy other meshes
        foreach (Mesh oldMesh in meshes)
        {
            // CombineMeshes has copied the data, so the intermediate meshes can be destroyed.
            oldMesh.Clear();
            DestroyImmediate(oldMesh);
        }



        // Get / Create mesh renderer
        MeshRenderer meshRendererCombine = gameObject.GetComponent<MeshRenderer>();
        if (!(bool)meshRendererCombine)
        {
            meshRendererCombine = gameObject.AddComponent<MeshRenderer>();
        }

        // Assign materials
        Material[] materialsArray = materials.ToArray(typeof(Material)) as Material[];
        meshRendererCombine.materials = materialsArray;
    }

}
