using UnityEngine;

public class MapManager_V2 : MonoBehaviour {

    public Transform[] Maps;

	// Use this for initialization
	void Start () 
    {

	}
	
	// Update is called once per frame
	void Update () 
    {
	}
}
