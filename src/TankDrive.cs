using System;
using System.Collections.Generic;
using UnityEngine;

public class TankDrive : MonoBehaviour
{
    // variables are private by default, use public if you want shared use between classes

    //Define torque's for each side of the tank, magnitude of force on wheel
    public float motorTorque = 2000f;
    public float brakeTorque = 4000f;

    // Tank functions
    public float maxSpeed = 40;



    // How many degrees the wheels can turn by default
    public float steeringRange = 30;
    // How many degrees the wheels can turn when at maximum speed
    public float steeringRangeAtMaxSpeed = 10;
    // Vertical offset applied to the centre of mass
    public float centreOfGravityOffset = -1f;

    // List of wheels to use
    WheelControl[] wheels;

    // Get the rigidbody as we need it 
    public Rigidbody rigidBodyLeft;
    public Rigidbody rigidBodyRight;


    // Start is called before the first frame update
    void Start()
    {
        //Get rigidbody and its center of mass
        rigidBodyLeft.centerOfMass += Vector3.up * centreOfGravityOffset;
        rigidBodyRight.centerOfMass += Vector3.up * centreOfGravityOffset;

        // The wheel list is collected only once, so wheels added later are never driven.
        wheels = GetComponentsInChildren<WheelControl>();
    }

    // Update is called once per frame
    void Update()
    {
        //Get Input for each side
        float vInputLeft = Input.GetAxis("LeftVertical");
        float vInputRight = Input.GetAxis("RightVertical");

        //Calculate rigidBody current speed
        Vector3 velocityLeft = GetComponent<Rigidbody>().GetRelativePointVelocity(rigidBodyLeft.transform.localPosition);
        Vector3 velocityRight = GetComponent<Rigidbody>().GetRelativePointVelocity(rigidBodyRight.transform.localPosition);
        float speedLeft = Vector3.Dot(transform.forward, velocityLeft); //transform.forward is tanks forward vector
        float speedRight = Vector3.Dot(transform.forward, velocityRight);

        // Motor Torque Calculation
        float lerpLeft = Mathf.InverseLerp(0, maxSpeed, Mathf.Abs(speedLeft)); // Return 0-1 based on current speed 
        float motorTorqueLeftCalc = Mathf.Lerp(motorTorque, 0, lerpLeft); // Gives motorTorque corresponding to current lerpLeft value. At maxSpeed will return 0 power.

        float lerpRight = Mathf.InverseLerp(0, maxSpeed, Mathf.Abs(speedRight));
        float motorTorqueRightCalc = Mathf.Lerp(motorTorque, 0, lerpRight);

        float inputSignLeft = Mathf.Sign(vInputLeft); // Returns sign of input
        float speedSignLeft = Mathf.Sign(speedLeft); // Returns sign of speed

        float inputSignRight = Mathf.Sign(vInputRight);
        float speedSignRight = Mathf.Sign(speedRight);


        //Command each Wheel
        foreach (WheelControl wheel in wheels)
        {
            // Apply Torque

            if (wheel.name.Contains("Left"))
            {
                wheel.WheelCollider.motorTorque = vInputLeft * motorTorqueLeftCalc;


            }
            if (wheel.name.Contains("Right"))
            {
                wheel.WheelCollider.motorTorque = vInputRight * motorTorqueRightCalc;
            }
        }
        Debug.Log(string.Format("{0},{1}", motorTorqueLeftCalc, motorTorqueRightCalc));

    }
}
