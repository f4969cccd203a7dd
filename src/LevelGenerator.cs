/*
 * Builds an endless track from the level segments of one theme, chosen by
 * ButtonHandeler.lavel_Theme_Selecte_Counter. Awake moves that theme's segments to (400, 0, 0),
 * destroys the other themes' segments and fills Level_Generation_List with the chosen ones. Start
 * then lays four random segments end to end along z, 168 units apart, taking each out of the list.
 * Each call to generateLevel_DuringGamePlay lays one more segment at the next slot and puts the
 * triggering object's parent segment back in the list.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelGenerator : MonoBehaviour {
    public Vector3 initial_position_ForAllMaps;

    /// <summary>
    /// Pool of segments not currently on the track; a segment is removed when placed and added back
    /// when recycled.
    /// </summary>
    public List<Transform> Level_Generation_List = new List<Transform>();
    private int int_Random;

    /// <summary>
    /// Z coordinate for the next segment, advanced by 168 per placement; after Start it is 672.
    /// </summary>
    private float currentLevelGenerationPosition;
    private Transform transform_temp;

    public GameObject [] Theme_1_Levels;
    public GameObject[] Theme_2_Levels;
    public GameObject[] Theme_3_Levels;
    public GameObject[] Theme_4_Levels;

    public static bool isTallGuySelected;

    /// <summary>
    /// Makes the other themes' segments be destroyed only the first time Awake's selection switch
    /// runs.
    /// </summary>
    bool InitCalled =false;

    public void Awake()
    {
        RenderSettings.fog = true;

        // Indexes 0 to 7, so the selected theme array needs at least eight entries; a counter
        // outside 1 to 4 moves nothing.
        for (int i = 0; i < 8; i++)
        {
            switch (ButtonHandeler.lavel_Theme_Selecte_Counter)
            {
                case 1:
                    Theme_1_Levels[i].transform.position = new Vector3(400, 0, 0);
                    break;
                case 2:
                    Theme_2_Levels[i].transform.position = new Vector3(400, 0, 0);
                    break;
                case 3:
                    Theme_3_Levels[i].transform.position = new Vector3(400, 0, 0);
                    break;
                case 4:
                    Theme_4_Levels[i].transform.position = new Vector3(400, 0, 0);
                    break;
            }
        }
        // Preset to eight null slots so the indexer assignments below have slots to replace; a
        // theme array longer than eight would index past them, and slots beyond a shorter array
        // stay null.
        Level_Generation_List.Clear();
        for (int i = 0; i < 8; i++)
        {
            Level_Generation_List.Add(null);
        }

        switch (ButtonHandeler.lavel_Theme_Selecte_Counter)
        {
            case 1:
                for (int i = 0; i < Theme_1_Levels.Length; i++)
                {
                    Level_Generation_List[i] = Theme_1_Levels[i].transform;
                    Theme_1_Levels[i].SetActive(true);

                    if (!InitCalled)
                    {
                        // Uses the same index i, so the other theme arrays need at least as many
                        // entries as the selected one.
                        DestroyObjects(Theme_2_Levels[i]);
                        DestroyObjects(Theme_3_Levels[i]);
                        DestroyObjects(Theme_4_Levels[i]);
                    }
                }
                InitCalled = true;
                break;

            case 2:
                for (int i = 0; i < Theme_2_Levels.Length; i++)
                {
                    Level_Generation_List[i] = Theme_2_Levels[i].transform;
                    Theme_2_Levels[i].SetActive(true);

                    if (!InitCalled)
                    {
                        DestroyObjects(Theme_1_Levels[i]);
                        DestroyObjects(Theme_3_Levels[i]);
                        DestroyObjects(Theme_4_Levels[i]);
                    }
                }
                InitCalled = true;
                break;

            case 3:
                for (int i = 0; i < Theme_3_Levels.Length; i++)
                {
                    Level_Generation_List[i] = Theme_3_Levels[i].transform;
                    Theme_3_Levels[i].SetActive(true);

                    if (!InitCalled)
                    {
                        DestroyObjects(Theme_1_Levels[i]);
                        DestroyObjects(Theme_2_Levels[i]);
                        DestroyObjects(Theme_4_Levels[i]);
                    }
                }
                InitCalled = true;
                break;

            case 4:
                for (int i = 0; i < Theme_4_Levels.Length; i++)
                {
                    Level_Generation_List[i] = Theme_4_Levels[i].transform;
                    Theme_4_Levels[i].SetActive(true);

                    if (!InitCalled)
                    {
                        DestroyObjects(Theme_1_Levels[i]);
                        DestroyObjects(Theme_2_Levels[i]);
                        DestroyObjects(Theme_3_Levels[i]);
                    }
                }
                InitCalled = true;
                break;   
        }
    }

    private void DestroyObjects(GameObject tempObj)
    {
        Destroy(tempObj); 
    }

    public void Start()
    {
        gererateLevel_StartOfLevel();
    }

    void Update()
    {

    }

    /// <summary>
    /// Only segments still in the pool are moved back; segments on the track are not in the list.
    /// </summary>
    void Reset_LevelGeneration()
    {
        currentLevelGenerationPosition = 0;
        for (int i = 0; i < Level_Generation_List.Count; i++)
        {
            Level_Generation_List [i].position = initial_position_ForAllMaps;
        }
    }

    void gererateLevel_StartOfLevel()
    {
        currentLevelGenerationPosition = 0;
        // With eight pooled segments this places four at z 0, 168, 336 and 504 and leaves four in
        // the pool.
        for (int i = 0; i < 4; i++)
        {
            int_Random = Random.Range(0, Level_Generation_List.Count);
            Level_Generation_List[int_Random].position = new Vector3 (0, 0, currentLevelGenerationPosition);
            currentLevelGenerationPosition += 168f;

            // Removing the placed segment keeps it from being picked again while it is on the
            // track.
            Level_Generation_List.RemoveAt(int_Random);
        }
    }

    
    public void generateLevel_DuringGamePlay(Transform object_Got_Trigger)
    {
        int_Random = Random.Range(0, Level_Generation_List.Count);
        Level_Generation_List[int_Random].position = new Vector3 (0, 0, currentLevelGenerationPosition);
        currentLevelGenerationPosition += 168f;

        Level_Generation_List.RemoveAt(int_Random);

        // The trigger is a child of a passed segment, so its parent is the segment moved back and
        // returned to the pool; it can be picked on the next call.
        transform_temp = object_Got_Trigger.parent;
        transform_temp.position = initial_position_ForAllMaps;
        Level_Generation_List.Add(transform_temp);
    }
}
