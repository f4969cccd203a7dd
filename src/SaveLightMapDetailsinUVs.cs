/*
 * At start, collects the renderers under every object tagged "Maps". It adds a LightMapUV
 * component to each active one whose lightmap scale is not 1 on both axes. MaterialsHolder and
 * AddToMaterialHolder keep per-material tallies: the mesh count, summed vertex counts in
 * trisCount, and how many meshes exceed 180 vertices.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class MaterialsHolder{
    public Material material;
    public int Count;
    public int trisCount;
    public int MoreThan180;

    public MaterialsHolder()
    {
        trisCount = 0;
        MoreThan180 = 0;
    }

}

public class SaveLightMapDetailsinUVs : MonoBehaviour {

    public List<Material> ListOfMaterials = new List<Material>();
    public List<MaterialsHolder> ListMaterialsHolder = new List<MaterialsHolder>();

    /// <summary>
    /// Only materials already present in ListMaterialsHolder are counted. An unknown material is
    /// ignored, and a material listed twice is tallied twice.
    /// </summary>
    public void AddToMaterialHolder(Material m,Mesh mesh)
    {
        for (int i = 0; i < ListMaterialsHolder.Count; i++)
        {
            if(ListMaterialsHolder[i].material == m){
                ListMaterialsHolder[i].Count++;
                int vertexCount = mesh.vertexCount;
                if(vertexCount > 180)
                {
                    ListMaterialsHolder[i].MoreThan180++;
                }
                ListMaterialsHolder[i].trisCount+= vertexCount;
            }
        }
    }

    void Start()
    {
        List<Renderer> MyListOfRenderers = new List<Renderer>();


        GameObject[] MapObjects = GameObject.FindGameObjectsWithTag("Maps");
        for (int i = 0; i < MapObjects.Length; i++)
        {
            MyListOfRenderers.AddRange(MapObjects[i].GetComponentsInChildren<Renderer>());    
        }
        Renderer[] ary = MyListOfRenderers.ToArray();
        MyListOfRenderers.Clear();
        foreach (Renderer item in ary)
        {
            // Inactive renderers are skipped, so objects disabled at Start never get the
            // component.
            if (item.gameObject.activeInHierarchy)
            {
                if ((item.lightmapScaleOffset.x == 1) && (item.lightmapScaleOffset.y == 1))
                    continue;

                item.gameObject.AddComponent<LightMapUV>();

            }
        }
    }
}
