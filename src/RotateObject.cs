using UnityEngine;

public class RotateObject : MonoBehaviour {

	public	float rotate_Speed;
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(UIHandeler.GOD_TIME == 0 || UIHandeler.isDoneAccident){
			return;	
		}


		transform.Rotate (Vector3.right * Time.deltaTime * rotate_Speed);
	}
}
