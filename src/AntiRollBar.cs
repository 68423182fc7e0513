/*
 * Resists body roll between two wheels. Each physics step it measures how far each suspension is
 * extended, then pushes the car body up at the more compressed wheel and down at the other.
 */
using UnityEngine;

[AddComponentMenu("Vehicle/AntiRollBar")]
public class AntiRollBar : MonoBehaviour
{

public WheelCollider WheelL;
public WheelCollider WheelR;
public float AntiRoll = 5000;

public void FixedUpdate()
    {
    
    WheelHit hit = new WheelHit();
    float travelL = 1.0f;
    float travelR = 1.0f;
   
    bool groundedL = WheelL.GetGroundHit(out hit);
    if (groundedL)
        travelL = (-WheelL.transform.InverseTransformPoint(hit.point).y - WheelL.radius) / WheelL.suspensionDistance;

    bool groundedR = WheelR.GetGroundHit(out hit);
    if (groundedR)
        travelR = (-WheelR.transform.InverseTransformPoint(hit.point).y - WheelR.radius) / WheelR.suspensionDistance;

    // Travel 0.3 on the left and 0.7 on the right with AntiRoll 5000 gives -2000: the left wheel
    // gets 2000 up and the right wheel gets 2000 down.
    var antiRollForce = (travelL - travelR) * AntiRoll;

    if (groundedL)
        rigidbody.AddForceAtPosition(WheelL.transform.up * -antiRollForce, WheelL.transform.position);

    if (groundedR)
        rigidbody.AddForceAtPosition(WheelR.transform.up * antiRollForce, WheelR.transform.position);

    }
    
}
