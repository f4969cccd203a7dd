/*
 * Builds a multicast delegate from sum and mul and invokes it with 10 and 10. It then calls
 * CallDeligateoutside.mat, which adds a handler and invokes the delegate again.
 */
using UnityEngine;

public class DaligateDemo : MonoBehaviour {

	public static DaligateDemo Instance;
	public CallDeligateoutside obj_CallDeligateoutside_Script;
	public delegate void MyDemoDelegate(int a, int b);
	public MyDemoDelegate obj_Delegate;

	DaligateDemo()
	{
		Instance = this;
	}

	void Start () {
		obj_Delegate += sum;
		obj_Delegate += mul;
		obj_Delegate (10, 10);
		obj_CallDeligateoutside_Script.mat ();
	}
	
	void Update () {
	
	}

	void sum(int s1, int s2)
	{
		Debug.Log ("Sum : " + (s1 + s2));
	}

	void mul(int s1, int s2)
	{
		Debug.Log ("Mul : " + s1 * s2);
	}
}
