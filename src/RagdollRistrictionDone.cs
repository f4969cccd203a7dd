/*
 * Applies the bike's box limits, bounces, damping and freezing to every child Rigidbody of a
 * ragdoll at once. rigidBodies and transformsOfRigidBodies are parallel arrays matched by index
 * and filled by the context-menu method. The whole ragdoll freezes only when the fastest component
 * of any body is at or below SleepVelocity, more than two seconds after Start.
 */
using UnityEngine;

public class RagdollRistrictionDone : MonoBehaviour
{
	public float ForceDegradeFactor = 0.5f;				// Degrades the velocity if the bike crashes on a boundary
	public float FinalDragFactor = 0.99f;				// Decreases the velocity eventually

	public float Lowest_Y = 1.9f;
	public float Highest_Y = 32.0f;
	public float MostLeft_X = -5.962945f;
	public float MostRight_X = 7.780476f;

	public Rigidbody[] rigidBodies;
	public Transform[] transformsOfRigidBodies;
	public float SleepVelocity = 0.1f;

	private float timeActivated;

	[ContextMenu("Assign RigidBodies And Transforms")]
	private void AssignRigidBodiesAndTransforms()
	{
		bool deactivated = false;

		if (!gameObject.activeInHierarchy) 
		{
			deactivated = true;
			gameObject.SetActive (true);
		}

		// Includes a Rigidbody on this object itself. The transform array is then built in the
		// same order, so index i refers to the same body in both.
		rigidBodies = GetComponentsInChildren<Rigidbody> ();

		transformsOfRigidBodies = new Transform[rigidBodies.Length];
		for (int i = 0; i < rigidBodies.Length; ++i) 
		{
			transformsOfRigidBodies [i] = rigidBodies [i].transform;
		}

		if (deactivated)
		{
			gameObject.SetActive (false);
		}
	}

	// At the start of the scene record the current time
	private void Start()
	{
		timeActivated = Time.fixedTime;
	}

	private void FixedUpdate()
	{
		float CHECK_VELOCITY = -1.0f;

		// Each body is clamped and damped on its own, using the same rules as the single-body
		// version.
		for (int i = 0; i < rigidBodies.Length; ++i) //looping through rigidbodies
		{
			Rigidbody rb = rigidBodies [i];
			Transform t = transformsOfRigidBodies [i];
			Vector3 pos = t.position;
			Vector3 vel = rb.velocity;

			bool change = false;//flag that enables reposition at the end of the function.
			if (pos.x < MostLeft_X) {
				pos.x = MostLeft_X;
				vel.x *= -ForceDegradeFactor;
				change = true;
			} else if (pos.x > MostRight_X) {
				pos.x = MostRight_X;
				vel.x *= -ForceDegradeFactor;
				change = true;
			}

			if (pos.y < Lowest_Y) {
				pos.y = Lowest_Y;
				vel.y *= -ForceDegradeFactor;
				change = true;
			} else if (pos.y > Highest_Y) {
				pos.y = Highest_Y;
				vel.y *= -ForceDegradeFactor;
				change = true;
			}
			vel *= FinalDragFactor;
			rb.angularVelocity *= ForceDegradeFactor;

			if (change) {
				t.position = pos;
			}
			rb.velocity = vel;

			// The maximum builds up across bodies, so one fast limb keeps the whole ragdoll awake.
			CHECK_VELOCITY = Mathf.Max(Mathf.Abs(vel.x), Mathf.Abs(vel.y), Mathf.Abs(vel.z), CHECK_VELOCITY);
		}
		// With an empty array CHECK_VELOCITY stays at -1, so the component disables itself once
		// two seconds have passed.
		if (CHECK_VELOCITY <= SleepVelocity) {
			if (Time.fixedTime - timeActivated > 2.0f) {
				for (int i = 0; i < rigidBodies.Length; ++i) {
					// All bodies become kinematic together before the component disables itself.
					rigidBodies [i].isKinematic = true;
				}
				enabled = false;
			}
		}
	}
}
