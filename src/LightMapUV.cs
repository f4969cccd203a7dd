/*
 * Bakes the renderer's lightmap scale and offset into the mesh's second UV set once at start, then
 * removes this component.
 */
using UnityEngine;

 public class LightMapUV : MonoBehaviour {
 public GameObject obj_1;

private int i;
 
 void Start()
 {
  Mesh clone = GetComponent<MeshFilter>().mesh;
  Vector2[] lightmapUV = clone.uv2;
  Vector4 newUVBounds = GetComponent<Renderer>().lightmapScaleOffset;
  
  for (i = 0; i < lightmapUV.Length; i++)
  {
   Vector2 newUV = lightmapUV[i];
   // For example, scale 0.5 and offset 0.25 map u 0.4 to 0.45.
   newUV.x = newUV.x*newUVBounds.x + newUVBounds.z;
   newUV.y = newUV.y*newUVBounds.y + newUVBounds.w;
   lightmapUV[i] = newUV;
  }
  
  clone.uv2 = lightmapUV;
  
  // Identity scale and offset stop the baked UVs from being transformed twice.
  GetComponent<Renderer>().lightmapScaleOffset = new Vector4(1,1,0,0);
  Destroy (this);
 }
 void Update(){
 }
}
