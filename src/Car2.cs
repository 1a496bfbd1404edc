/*
 * Drives a 2D vehicle through its four WheelJoint2D motors, all sharing one JointMotor2D value
 * that the UI callbacks and FixedUpdate adjust. speedAction, emergencyBreak and normalBreakAction
 * only set flags and dir. FixedUpdate turns those into a throttle ramp, slope gravity, coasting
 * drag and braking, then writes the motor back to every joint. The clamp limits show that negative
 * motor speed is forward travel. A stopped vehicle can start rolling on a slope only while
 * GameManager.Instance.check1 is false.
 */
using UnityEngine;


public class Car2 : MonoBehaviour
{
	private WheelJoint2D[] wheelJoints;
	public Transform centerOfMass;
	private JointMotor2D motorBack ;
	/// <summary>
	/// Forward is the negative limit, so forward acceleration subtracts from motorSpeed.
	/// </summary>
	private float maxFwdSpeed = -1100f; 
	private float maxBwdSpeed = 1100f;
	private float accelerationRate = 700f;
	private float decelerationRate = -300f;
	/// <summary>
	/// Emergency braking rate per second; brakeSpeed2 is the rate for normal braking.
	/// </summary>
	private float brakeSpeed = 2700f;
	private float brakeSpeed2 = 1200f;
	private float dir;
	private float torqueDir;
	private float slope;
	private float gravity = 9.8f;
	private bool isButtonPressed=false;
	private bool isButtonUp=false;
	private bool isEmergencyBreakPresee=false;
	private bool isNormalBreak=false;
	public Transform wheel1;
	public Transform wheel2;
	public Transform wheel11;
	public Transform wheell2;
	public void  train()
	{
		Debug.Log("train Stop");
		motorBack.motorSpeed = 0;
		// Starting from zero, adding brakeSpeed * deltaTime and clamping to at most zero leaves
		// motorSpeed at 0. The flags below then make FixedUpdate ramp dir down, as after a
		// release.
		motorBack.motorSpeed = Mathf.Clamp(motorBack.motorSpeed + brakeSpeed * Time.deltaTime,maxFwdSpeed ,0);
		isButtonUp = true;
		isButtonPressed = false;

	}
	// Use this for initialization
	void Start ()
	{
		
		// The centre of mass comes from the child transform's local position.
		rigidbody2D.centerOfMass= centerOfMass.transform.localPosition;
		wheelJoints = gameObject.GetComponents<WheelJoint2D>();	
		motorBack = wheelJoints[0].motor;
		motorBack = wheelJoints[1].motor;
		motorBack = wheelJoints[2].motor;
		motorBack = wheelJoints[3].motor;

		
	}

	// Update is called once per frame
	void FixedUpdate ()
	{
		torqueDir = Input.GetAxis("Horizontal");


		if (torqueDir != 0){
			// Horizontal axis input tilts the body with a torque scaled by 3π.
			rigidbody2D.AddTorque(3 * Mathf.PI * torqueDir);
		}else{
			rigidbody2D.AddTorque(0);
		}
		// Euler z runs from 0 to 360. Folding values of 180 or more into negatives gives a signed
		// tilt, so 350 becomes -10.
		slope = transform.localEulerAngles.z;
		
		if (slope >= 180) {
			slope = slope - 360;
		} 
		Debug.Log("dir: "+dir);

		// dir rises by 0.0723 per step while the control is held. speedAction seeds it at 0.0123
		// so the nonzero test passes, and it passes 1 after 14 steps and is then held at 1.
		if (dir != 0 && isButtonPressed ==true)
		{
				if(dir<1)
				{
					dir = dir +0.0723f;
				}
				else{
					dir = 1;
				}

		}

		// After release, dir drops by the same amount each step until it is no longer positive,
		// then snaps to 0.
		if (isButtonUp ==true)
		{
			if (dir >0 )
			{
				dir = dir- 0.0723f;
			}
			else
			{
				dir = 0;
			}
		} 


		   // With dir 1 on flat ground and a 0.02 s step, speed falls by 700 * 0.02 = 14 per step
		   // toward the -1100 forward limit. The sin(slope) * 9.8 * 80 term adds slope gravity.
		   motorBack.motorSpeed = Mathf.Clamp(motorBack.motorSpeed - (dir *  accelerationRate-gravity * Mathf.Sin(slope *  Mathf.PI / 180) * 80 ) * Time.deltaTime, maxFwdSpeed, maxBwdSpeed);

		// With no throttle, negative speed is pulled toward zero at 300 per second plus gravity,
		// and the clamp stops it crossing zero. A stopped vehicle on a negative slope also takes
		// this branch unless check1 is true.
		if((dir == 0 && motorBack.motorSpeed < 0  )	 || (dir == 0 && motorBack.motorSpeed == 0 && slope < 0  && GameManager.Instance.check1== false)){
			motorBack.motorSpeed = Mathf.Clamp(motorBack.motorSpeed - (decelerationRate - gravity * Mathf.Sin (slope * Mathf.PI / 180) * 80) * Time.deltaTime, maxFwdSpeed, 0);
		}
		else if(((dir == 0 && motorBack.motorSpeed > 0)   || (dir == 0 &&  motorBack.motorSpeed == 0 && slope > 0     && GameManager.Instance.check1== false)))
		{	
			// Mirror case for positive speed, or a stopped vehicle on a positive slope, clamped to
			// stay at or above zero.
			motorBack.motorSpeed = Mathf.Clamp(motorBack.motorSpeed - (-decelerationRate - gravity * Mathf.Sin(slope * Mathf.PI / 180) * 80 ) *  Time.deltaTime, 0, maxBwdSpeed);
		} 

		


		// Emergency braking removes 2700 per second toward zero without crossing it.
		if ((isEmergencyBreakPresee == true)  && motorBack.motorSpeed > 0){

			motorBack.motorSpeed = Mathf.Clamp(motorBack.motorSpeed - brakeSpeed * Time.deltaTime, 0, maxBwdSpeed);
		}
		else if((isEmergencyBreakPresee == true) && motorBack.motorSpeed < 0 )
		{
			motorBack.motorSpeed = Mathf.Clamp(motorBack.motorSpeed + brakeSpeed * Time.deltaTime, maxFwdSpeed, 0);
		}
	
		// Normal braking works the same way at 1200 per second. If both brake flags are set, both
		// brakes apply in the same step.
		if ((isNormalBreak == true)  && motorBack.motorSpeed > 0){
			
			motorBack.motorSpeed = Mathf.Clamp(motorBack.motorSpeed - brakeSpeed2 * Time.deltaTime, 0, maxBwdSpeed);
		}
		else if((isNormalBreak == true) && motorBack.motorSpeed < 0 )
		{
			motorBack.motorSpeed = Mathf.Clamp(motorBack.motorSpeed + brakeSpeed2 * Time.deltaTime, maxFwdSpeed, 0);
		}

		// JointMotor2D is a value type, so the adjusted copy must be assigned to each joint to
		// take effect.
		wheelJoints[0].motor = motorBack;
		wheelJoints[1].motor = motorBack;
		wheelJoints[2].motor = motorBack;
		wheelJoints[3].motor = motorBack;
		
	}
	void speedAction(int number)
	{
		Debug.Log("number: "+number);
		// An argument of 1 means the accelerate control went down; any other value counts as a
		// release.
		if (number == 1) {
			GameObject.Find("TrainSound").audio.Play();
			isButtonPressed =true;
			isButtonUp = false;
			dir=0.0123f;
		} else {
			isButtonUp = true;
			isButtonPressed =false;
		}
	
	
	}
	
	//Emergency Break on Pressing that button 
	void emergencyBreak(int number)
	{

		// Any brake input releases the throttle first, so FixedUpdate starts ramping dir down.
		isButtonPressed =false;
		isButtonUp=true;
		if (number == 1) {
		isEmergencyBreakPresee = true;
	
		} else {
	
			isEmergencyBreakPresee = false;
		}

	}
	void normalBreakAction(int number)
	{
		
		isButtonPressed =false;
		isButtonUp=true;
		// Starting a normal brake clears the emergency flag, but emergencyBreak leaves
		// isNormalBreak unchanged.
		isEmergencyBreakPresee = false;
		if (number == 1) {
			isNormalBreak = true;
			
		} else {
			
			isNormalBreak = false;
		}
		
	}
	
	void playHornSound()
	{
	}
}
