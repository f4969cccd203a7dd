/*
 * Drives an AI car forward along its local z each frame, scaled by UIHandeler.GOD_TIME. It
 * registers once in the manager's transform-to-script dictionary under a random ID. It switches to
 * kinematic once an accident is done or time is zero.
 */
using UnityEngine;

public class AiCarBehaviour : MonoBehaviour {


    public float ForwardMoveSpeed;


    public Rigidbody tempRigidBody;
    public AICarManager Obj_AICarManager_Script;
    [HideInInspector]
    public int UniqueID;

    private bool InitCalled;

    void Start()
    {

        tempRigidBody = gameObject.GetComponent<Rigidbody>();
        tempRigidBody.isKinematic = false;

        if (!InitCalled)
        {

            InitCalled = true;
            // IDs fall in -100000 up to 99999; two cars with equal IDs never shift the manager.
            UniqueID = Random.Range(-100000,100000);

            Obj_AICarManager_Script.transToAICarDiction.Add (transform, this);

        }
  
    }

    void Update()
    {

        
        if (UIHandeler.isDoneAccident || UIHandeler.GOD_TIME==0)
        {


            tempRigidBody.isKinematic = true;
        
        }
        else
        {
            
            // GOD_TIME scales the speed, so a value of 0.5 halves it.
            transform.Translate(Vector3.forward * Time.deltaTime * ForwardMoveSpeed * UIHandeler.GOD_TIME);
            tempRigidBody.isKinematic = false;
        }
    }

    void OnCollisionEnter(Collision collision)
    {

        Transform transTemp = collision.transform;

        if (transTemp.tag == "PoliceCar")
        {
            Debug.Log("Car Can Not Be Generated!!!");

            AiCarBehaviour tempAICarBehaviour = Obj_AICarManager_Script.transToAICarDiction [transTemp];

            // Only the car with the lower ID moves the manager's object 2 units on x and z. This
            // way one collision between two registered cars moves it once, not twice.
            if (tempAICarBehaviour.UniqueID > UniqueID)
            {       
                
                tempVector = Obj_AICarManager_Script.gameObject.transform.position;

                tempVector.z = tempVector.z + 2f;
                tempVector.x = tempVector.x + 2f;

                Obj_AICarManager_Script.gameObject.transform.position = tempVector;
                
            }

        }
    }

    Vector3 tempVector;
}
