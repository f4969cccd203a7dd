/*
 * Recycles a loop of map segments along z. A coroutine checks once per second whether the front
 * segment in mapArray has passed z = -198. If so, it moves that segment 168 units beyond the
 * current last segment and makes the next array entry the new front. MapsOfTheme holds the
 * alternative pieces for one slot, and SetMapTheme parents the chosen variant under each mapArray
 * slot while unparenting and hiding the rest. Start needs a non-empty mapArray.
 */
using UnityEngine;
using AISX;

[System.Serializable]
public class MapsOfTheme
{
	public Transform[] maps = new Transform[3];


	public void Activate (Transform parent, int activeIndex)
	{
		// Every entry of maps is touched, so each must be assigned. Only the entry at activeIndex
		// is activated and moved to its slot's origin.
		for(int i = 0; i < maps.Length; i ++){			

			if(activeIndex == i){

				maps[i].parent = parent;
				if(!maps[i].gameObject.activeInHierarchy)
				{
					maps[i].gameObject.SetActive(true);
				}
				maps [i].localPosition = Vector3.zero;
			}
			else{

				maps[i].parent = null;
				if(maps[i].gameObject.activeInHierarchy)
				{
					maps[i].gameObject.SetActive(false);
				}
			}
		}
	}
}
public class MapManager : MonoBehaviour {

	public	Transform 		map_Start_Position;
	public 	Transform[] 	mapArray;
	public	Transform 		temp_perent;
	public  Transform       My_LastMap;
	Transform               My_FirstMap;
	Vector3			 		temp_Vector;
	public static MapManager Instance;
	int                     IndexOfFirstMap;
	int                     IndexOfLastMap;

	public	MapsOfTheme[] 		mapsOfTheme = new MapsOfTheme[4];

	public	void SetMapTheme (int index)
	{
		for(int i = 0; i < mapArray.Length; i ++){

			// mapsOfTheme is indexed by slot, so it needs at least as many entries as mapArray,
			// and the same variant index is applied in every slot.
			mapsOfTheme [i].Activate (mapArray [i],index);
		}
	}

	void Awake ()
	{
		
	}

	void Start () {
		Instance = this;
        IndexOfFirstMap = 0;
        IndexOfLastMap = mapArray.Length- 1;
        My_FirstMap = mapArray[0];
        My_LastMap = mapArray[IndexOfLastMap];
        
        StartCoroutine(CheckFirstMapStatus());
    }

    System.Collections.IEnumerator CheckFirstMapStatus()
    {
        while (true)
        {
            if (My_FirstMap.position.z < -198)
            {

                // Example: a last segment at z = 100 and a front at z = -200 put the front at z =
                // 268. At most one segment moves per check.
                My_FirstMap.position = My_LastMap.position + new Vector3(0, 0, 168);

                IndexOfFirstMap = (IndexOfFirstMap + 1) % mapArray.Length;
                My_LastMap = My_FirstMap;
                My_FirstMap = mapArray[IndexOfFirstMap];

            }
            yield return new WaitForSeconds(1f);
        }
    }

	void SettingUpAllMapsAtStart()
	{

	}
	void OnTriggerEnter_ (Collider LevelCube) {

		if(LevelCube.CompareTag("LevelGeneration_Wall"))
		{
            temp_perent = LevelCube.transform.parent;
            temp_Vector = My_LastMap.position;
            temp_Vector.z += 168;

            temp_perent.transform.position = temp_Vector;

            My_LastMap = temp_perent.transform;
            
        }
    }
}
