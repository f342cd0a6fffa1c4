using UnityEngine;

// Requirements for creating wheels:
/*
Create an empty for the wheel and add a wheelcollider. 
Add the wheelcontrol script and assign the wheel model to the W
heelmodel slot. You also need to specify if this wheel is steerable (for example proper front wheel or wheels behind steer hinge) 
or if it will be powered (if you have a tank for example, wheel connected to tank tracks).
*/

public class WheelControl : MonoBehaviour
{
    public Transform wheelModel;

    /// <summary>
    /// Hidden because Start fills it, and it stays null until Start has run.
    /// </summary>
    [HideInInspector]
    public WheelCollider WheelCollider;

    public bool steerable;
    public bool motorized;

    Vector3 position;
    Quaternion rotation;

    // Start is called before the first frame update
    void Start()
    {
        // This needs a WheelCollider on this same object, otherwise it stays null and setting
        // torque through it throws.
        WheelCollider = GetComponent<WheelCollider>();
    }

    // Update is called once per frame
    void Update()
    {
        WheelCollider.GetWorldPose(out position, out rotation);
        wheelModel.position = position;
        wheelModel.rotation = rotation;
    }
}
