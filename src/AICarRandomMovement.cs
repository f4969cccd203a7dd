/*
 * Moves this object sideways at random and keeps it on a fixed height and x range. Every
 * switchDirection seconds SetVel picks a new random x speed and side and lights the matching
 * indicator, Update keeps x clamped and y fixed, and FixedUpdate writes vel into the rigidbody on
 * stuff.
 */
using UnityEngine;

public class AICarRandomMovement : MonoBehaviour {

    public float default_Y_position;

    public Vector3 vel;
    public Transform stuff;
    public float switchDirection = 3f;
    public float curTime;
    public float velocityMultiplier;

    private Vector3 pos;
    public Vector3 XYZMultiplier;
    public Vector3 Min_ClampFactor;
    public Vector3 Max_ClampFactor;


    public GameObject Particle_Indicator_Left; 
    public GameObject Particle_Indicator_Right;


    public void Start()
    {
        SetVel();
    }

    void Update () {
     
        // Timing and clamping stop only when time is frozen and an accident is done together.
        if (UIHandeler.GOD_TIME == 0 && UIHandeler.isDoneAccident == true)
        {

            return;

        }


        if (curTime < switchDirection)
            curTime += 1f * Time.deltaTime;
        else
        {
            SetVel();
            // The interval drifts by up to one second either way; for example 1.3 minus 0.6 gives
            // 0.7, which is below 1 and becomes 1 plus a random fraction.
            if (Random.value > 0.5f)
                switchDirection += Random.value;
            else
                switchDirection -= Random.value;

            if (switchDirection < 1)
                switchDirection = 1f + Random.value;

            curTime = 0;
        }


        pos = gameObject.transform.position;
        pos.x = Mathf.Clamp(gameObject.transform.position.x,
                              Min_ClampFactor.x,
                              Max_ClampFactor.x);

        // Only x is clamped; y is forced every frame and z is left as it is.
        pos.y = default_Y_position;

        gameObject.transform.position = pos;


    }

    void FixedUpdate()
    {

        if (UIHandeler.GOD_TIME == 0)
        {

            stuff.GetComponent<Rigidbody>().velocity = Vector3.zero;
            return;
        }

        // Velocity is only written while the body is non-kinematic.
        if (stuff.GetComponent<Rigidbody>().isKinematic == false)
        {
            stuff.GetComponent<Rigidbody>().velocity = vel;

        }

                   
               }

    void SetVel()
    {
        if (Random.value > 0.5f)
        {
            // Speed is velocityMultiplier squared times a random fraction times XYZMultiplier.x;
            // with 2 and 1.5 this ranges from 0 to 6. Only vel.x changes here.
            vel.x = velocityMultiplier* velocityMultiplier*Random.value* XYZMultiplier.x;

            Particle_Indicator_Right.SetActive(true);
            Particle_Indicator_Left.SetActive(false);
        
        }
        else
        {
            vel.x = -velocityMultiplier* velocityMultiplier*Random.value* XYZMultiplier.x;



            Particle_Indicator_Left.SetActive(true);
            Particle_Indicator_Right.SetActive(false);

        }
    }




}
