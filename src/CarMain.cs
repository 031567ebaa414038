/*
 * Turns input into per-frame bike controls. Other code sets the static fields, and FixedUpdate
 * copies them into the instance fields accel, steer and NOS. Update consumes the one-shot flags
 * changeCamera and repair and then clears them. When not in mobile bike-control mode, FixedUpdate
 * zeroes both the instance values and the static inputs.
 */
using UnityEngine;

[System.Serializable]
public class CarMain : MonoBehaviour {

	//Main Car variable 
	public Rigidbody bike;
	
    public static bool isMobileDevice;
	
	[HideInInspector]
	public float accel;
	[HideInInspector]
	public float steer;
	
	[HideInInspector]
	public bool NOS;
	
	[HideInInspector]
	public bool isMobile;
	[HideInInspector]
	public bool cameraSwitch;

	[HideInInspector]
	public bool tiltControl;
	
    public static int upDownControl;
    public static int leftRightControl;
    public static int handbrake;
	public static int kmCount;
	
	public static bool isTiltControl;
	public static bool nitrous;
	
	public static bool changeCamera;
	public static bool repair;
	[HideInInspector]
	public bool bikeControl;

	public void Awake () {
	}

	public void Start () {	

		// Only Android sets the mobile flag here; elsewhere isMobileDevice keeps its current
		// value.
		if(Application.platform == RuntimePlatform.Android)
		{
			isMobileDevice = true;
			isMobile = isMobileDevice;
		}
	}
	
	public void Update () {
		// The key or flag becomes cameraSwitch, which this class never clears.
		if(Input.GetKeyDown(KeyCode.C) || changeCamera)
		{
			changeCamera = false;
			cameraSwitch = true;
		}
		if(isTiltControl)
			tiltControl  = true;
		else
			tiltControl  = false;
			
			// Repair stops all motion, clears pitch (x) and roll (z) while keeping heading, then
			// lifts the bike 1.6 units.
			if(Input.GetKeyDown(KeyCode.Return) || repair)
			{
			    repair = false;
				bike.rigidbody.velocity=Vector3.zero;
				bike.rigidbody.angularVelocity=Vector3.zero;
				Vector3 angles = bike.transform.localEulerAngles;
				angles.x=0;
				bike.transform.localEulerAngles = angles;
				angles = bike.transform.localEulerAngles;
				angles.z=0;
				bike.transform.localEulerAngles = angles;
				bike.transform.position=bike.transform.position+new Vector3(0,1.6f,0);
			}
	}
	
	public void FixedUpdate () {
		if(isMobileDevice && bikeControl)
		{
			NOS = nitrous;
			
			// With tilt on, steering uses the accelerometer's x axis instead of the digital value.
			steer =  !isTiltControl ? leftRightControl : Input.acceleration.x;
			// For example, an upDownControl of 3 clamps to 1.
			accel =  Mathf.Clamp(upDownControl,-1,1);
		}
		else
		{
			NOS = false;
			
			steer = 0;
            accel = 0;
			
			
			// Clearing the static inputs keeps old presses from carrying over when mobile control
			// resumes.
			leftRightControl =0;
	    	upDownControl =0;
			nitrous = false;
			
		}
	}
}
