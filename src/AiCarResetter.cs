/*
 * Passes any PoliceCar-tagged collider entering this trigger to the manager's despawnPoliceCar.
 */
using UnityEngine;

public class AiCarResetter : MonoBehaviour {

    public AICarManager Obj_AICarManager;

    void Start()
    {
        

    }


    void OnTriggerEnter(Collider Objects)
    {
        if (Objects.gameObject.tag == "PoliceCar")
        {
            Obj_AICarManager.despawnPoliceCar (Objects.gameObject);
        }

    }


}
