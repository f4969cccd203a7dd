/*
 * Drives a rigidbody with a random horizontal velocity that is rerolled after an interval which
 * itself drifts at random. It also clamps this object's x and z position to a box. Update counts
 * time and rerolls vel, and FixedUpdate applies vel to the rigidbody.
 */
using UnityEngine;

public class RandomMovement : MonoBehaviour 
{	
	public Vector3 vel;
	public	Transform stuff;
	Rigidbody stuffRigidBody;
	public float curTime;
	public float velocityMultiplier;
	public float switchDirection=3.0f;
	Vector3 pos;
	public Vector3 
	XYZMultiplier,
	Min_ClampFactor,
	Max_ClampFactor;
	Transform myTransform;

	// Use this for initialization
	void Start () 
	{
		stuffRigidBody=stuff.GetComponent<Rigidbody>();
		myTransform=transform;
		SetVel();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (curTime<switchDirection)
		{
			curTime+=1*Time.deltaTime;
		}
		else
		{	
			SetVel();
			if(Random.value>0.5f)
				switchDirection +=Random.value;
			else
				switchDirection -=Random.value;

			// The interval moves by up to 1 second either way but never drops below 1. For
			// example, 1.2 minus 0.7 gives 0.5, which is reset to a value between 1 and 2.
			if(switchDirection<1)
				switchDirection=1f+Random.value;
			curTime=0;
		}

		pos=myTransform.position;
		pos.x=Mathf.Clamp(myTransform.position.x,Min_ClampFactor.x,Max_ClampFactor.x);
		pos.z=Mathf.Clamp(myTransform.position.z,Min_ClampFactor.z,Max_ClampFactor.z);
		myTransform.position=pos;
	}

	void FixedUpdate()
	{
		stuffRigidBody.velocity = vel;
	}

	void SetVel ()
	{
		if (Random.value>0.5f)
			vel.x = velocityMultiplier * velocityMultiplier * Random.value*XYZMultiplier.x;
		else
			vel.x = -velocityMultiplier * velocityMultiplier * Random.value*XYZMultiplier.x;

		if (Random.value>0.5f)
			vel.z = velocityMultiplier * velocityMultiplier * Random.value*XYZMultiplier.z;
		else
			vel.z = -velocityMultiplier * velocityMultiplier * Random.value*XYZMultiplier.z;
	}
}
