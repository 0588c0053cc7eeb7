using System;
using UnityEngine;

[Serializable]
public class CarController1 : MonoBehaviour
{
    public float enginePower = 150f;
    public float power;
    public float brake;
    public float steer;
    public WheelCollider whellcoll0;
    public WheelCollider whellcoll1;
    public WheelCollider whellcoll2;
    public WheelCollider whellcoll3;
    public Vector3 masscenter;
    public float maxSteer;

    public void Start()
    {
        rigidbody.centerOfMass = masscenter;
    }

    public void Update()
    {
        // Axis input in the range -1 to 1 is scaled by the fixed physics step, e.g. 1 × 150 × 0.02
        // = 3 torque.
        power = Input.GetAxis("Vertical") * enginePower * Time.fixedDeltaTime;
        steer = Input.GetAxis("Horizontal") * maxSteer;
        // Holding space gives a brake torque of a tenth of the body mass, e.g. mass 1000 gives
        // 100.
        brake = Input.GetKey("space") ? rigidbody.mass * 0.1f : 0;
        // Only wheels 0 and 1 steer, while wheels 2 and 3 receive the drive torque.
        whellcoll0.steerAngle = steer;
        whellcoll1.steerAngle = steer;
        if (brake > 0)
        {
            whellcoll0.brakeTorque = brake;
            whellcoll1.brakeTorque = brake;
            whellcoll2.brakeTorque = brake;
            whellcoll3.brakeTorque = brake;
            // Drive torque is cut while braking, so the rear wheels aren't pushed against the
            // brakes.
            whellcoll2.motorTorque = 0f;
            whellcoll3.motorTorque = 0f;
        }
        else
        {
            // Brake torque stays on a WheelCollider until it is overwritten, so it is cleared
            // every frame without the brake key.
            whellcoll0.brakeTorque = 0f;
            whellcoll1.brakeTorque = 0f;
            whellcoll2.brakeTorque = 0f;
            whellcoll3.brakeTorque = 0f;

            whellcoll2.motorTorque = power;
            whellcoll3.motorTorque = power;
        }
    }
}
