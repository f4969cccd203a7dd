/*
 * On Awake, merges the meshes of this object and its children into one new child named Group per
 * shared material. It skips meshes tagged LevelGeneration_Wall and filters without a mesh. It then
 * destroys the source objects, removes this component, and asks Unity to unload unused assets.
 */
using UnityEngine;
using System.Collections.Generic;

public class CombineMeshInRunTime : MonoBehaviour
{
    void Awake()
    {

        CombineMeshes();

    }

    void CombineMeshes()
    {

        // The root is moved to the origin so each localToWorldMatrix below gives vertices relative
        // to the root. A Group at local zero then lines up once the position is restored.
        Vector3 originalPos = transform.position;
        transform.position = Vector3.zero;

        MeshFilter[] allMeshFilters = GetComponentsInChildren<MeshFilter>();

        Dictionary<Material, MeshWithSameMaterial> theMesh = new Dictionary<Material, MeshWithSameMaterial>();

        for (int index = 0; index < allMeshFilters.Length; index++)
        {

            if (allMeshFilters[index].tag == "LevelGeneration_Wall") continue;

            if (allMeshFilters[index].sharedMesh != null)
            {

                // Only the renderer's first shared material is used as the grouping key, so
                // filters sharing that material share one combined mesh.
                Material tempMaterial = allMeshFilters[index].GetComponent<Renderer>().sharedMaterial;

                if (!theMesh.ContainsKey(tempMaterial))
                {

                    theMesh.Add(tempMaterial, new MeshWithSameMaterial());

                }

                theMesh[tempMaterial].listOfMeshFilter.Add(allMeshFilters[index]);

            }


        }

        List<GameObject> oldChildrenList = new List<GameObject>();


        foreach (KeyValuePair<Material, MeshWithSameMaterial> finalMeshObj in theMesh)
        {

            MeshWithSameMaterial tempMeshWithSameMaterial = finalMeshObj.Value;

            // Each filter becomes one CombineInstance carrying its mesh and world matrix;
            // CombineMeshes then bakes these into one mesh.
            CombineInstance[] combineTemp = new CombineInstance[tempMeshWithSameMaterial.listOfMeshFilter.Count];

            for (int index = 0; index < tempMeshWithSameMaterial.listOfMeshFilter.Count; index++)
            {

                combineTemp[index].mesh = tempMeshWithSameMaterial.listOfMeshFilter[index].sharedMesh;
                combineTemp[index].transform = tempMeshWithSameMaterial.listOfMeshFilter[index].transform.localToWorldMatrix;

                oldChildrenList.Add(tempMeshWithSameMaterial.listOfMeshFilter[index].gameObject);

            }

            GameObject combineMesh = new GameObject("Group");
            combineMesh.transform.parent = transform;
            combineMesh.transform.localPosition = Vector3.zero;

            combineMesh.AddComponent<MeshRenderer>();
            combineMesh.GetComponent<Renderer>().sharedMaterial = finalMeshObj.Key;

            combineMesh.AddComponent<MeshFilter>();

            MeshFilter comMeshFilter = combineMesh.GetComponent<MeshFilter>();

            comMeshFilter.sharedMesh = new Mesh();
            comMeshFilter.sharedMesh.CombineMeshes(combineTemp);
        }

        // Sources are destroyed only after every group is built, because the combine step reads
        // their meshes. Unity's bool check skips objects already gone.
        for (int index = 0; index < oldChildrenList.Count; index++)
        {

            if (oldChildrenList[index])
            {
                // Outside play mode Destroy is not allowed, so DestroyImmediate is used there.
                if (!Application.isPlaying)
                {

                    DestroyImmediate(oldChildrenList[index]);

                }
                else
                {

                    Destroy(oldChildrenList[index]);

                }
            }

        }

        oldChildrenList.Clear();
        transform.position = originalPos;

        //script done... deleting combine script
        if (!Application.isPlaying)
        {

            // Only this component is removed; the root object and its new groups stay.
            DestroyImmediate(this);

        }
        else
        {

            Destroy(this);

        }


        // This frees assets no longer referenced, such as source meshes nothing else uses.
        Resources.UnloadUnusedAssets();
    }
}
