using UnityEngine;

/// <summary>
/// Drives a four-wheeled body through its WheelJoint2D motors. One shared JointMotor2D value is
/// changed each physics step and then copied back to every joint.
/// </summary>
public class Car1 : MonoBehaviour {

    private WheelJoint2D[] wheelJoints;
    public Transform centerOfMass;
    private JointMotor2D motorBack;
    private float dir;
    private float torqueDir;
    private float slope;
    public Transform wheel1;
    public Transform wheel2;
    public Transform wheel11;
    public Transform wheell2;
    private bool isButtonPressed;
    private bool isButtonUp;
    private bool isEmergencyBreakPresee;
    private bool isNormalBreak;


    
   
    /// <summary>
    /// Motor speed is negative when moving forward and positive when moving backward, so the
    /// forward cap is the negative bound.
    /// </summary>
    private float maxFwdSpeed = -900f;
    private float maxBwdSpeed = 900f;
    private float accelerationRate = 600f;
    private float decelerationRate = -100f;
    private float brakeSpeed = 2500f;
    private float brakeSpeed2 = 800f;
    private float gravity = 9.8f;

    /// <summary>
    /// Halts the drive: motor speed is set to 0, then the clamp to [maxFwdSpeed, 0] keeps it at
    /// most 0. It also flags the throttle as released so FixedUpdate winds dir back down.
    /// </summary>
    public void train()
    {

        Debug.Log("train 0");
        motorBack.motorSpeed = 0f;
     
       
        
             
        // Starting from 0, this adds brakeSpeed*dt and clamps to an upper bound of 0, so the
        // result is always 0.
        motorBack.motorSpeed = Mathf.Clamp(motorBack.motorSpeed + brakeSpeed * Time.deltaTime, maxFwdSpeed, 0f); //if the car is moving backwards and you want to go forwards then add brake if to slow and move fordwards
        isButtonUp = true;
        isButtonPressed = false;

        

        
          
    }



	// Use this for initialization
	void Start () {

        rigidbody2D.centerOfMass = centerOfMass.transform.localPosition; //change where the centor of mass is How evenly the force of gravity is distributed around an object's origin.
                                                                     //By moving the center of mass towards the ground, you make the car less likely to flip over.

        wheelJoints = gameObject.GetComponents<WheelJoint2D>(); //WheelJoint2D for each wheel component will hold the wheel to the body 
        // Each assignment overwrites the previous one, so only joint 3's motor settings seed
        // motorBack. The four-joint indexing throws if fewer than four WheelJoint2D components are
        // present.
        motorBack = wheelJoints[0].motor;
        motorBack = wheelJoints[1].motor;
        motorBack = wheelJoints[2].motor;
        motorBack = wheelJoints[3].motor;

    }
	
    void FixedUpdate()
    {
        torqueDir = Input.GetAxis("Horizontal"); //check the horizontal input axis
        if (torqueDir != 0f)
        {
            // 540 degrees converted to radians is about 9.42 torque units at full axis input. The
            // sign of the input picks the tilt direction.
            rigidbody2D.AddTorque(540f * Mathf.Deg2Rad * torqueDir, ForceMode2D.Force);//Add a continuous torque to the rigidbody2d.
        }
        else
            rigidbody2D.AddTorque(0f);

        // localEulerAngles.z is in the range 0 to 360. The next step folds it to -180 to 180, so
        // 350 becomes -10 and tilt sign works in the Sin terms.
        slope = transform.localEulerAngles.z; // set slope to the transform inspector whatever it is  transform.localEulerAngles.z Z-angle

        if (slope >= 180)
            slope = slope - 360f;

        // Throttle ramp: about 0.0723 per physics step while the button is held. Starting from
        // 0.0123 it reaches the cap of 1 in about 14 steps. A dir of exactly 0 never ramps, which
        // is why speedAction seeds it above 0.
        if (dir != 0f && isButtonPressed)
        {
           if (dir < 1f)
               dir = dir + 0.0723f;
           else
               dir = 1f;


        }

        // The release ramp can overshoot below zero by one step before it snaps to 0.
        if (isButtonUp)
        {
            if (dir > 0f)
                dir = dir - 0.0723f;
            else
                dir = 0f;
        }

        // Forward thrust lowers the speed, because forward is negative, and slope adds
        // gravity*sin(slope)*80. At a 30° slope that is 9.8*0.5*80 = 392 per second against 600
        // per second at full throttle.
        motorBack.motorSpeed = Mathf.Clamp(motorBack.motorSpeed - ((dir * accelerationRate) - gravity*Mathf.Sin(slope*Mathf.PI/180)* 80f )* Time.deltaTime, maxFwdSpeed, maxBwdSpeed);
    
        // With no throttle, this coasts toward 0 at decelerationRate plus the slope term and never
        // crosses 0 in this branch. The && operators bind tighter than ||, so check1 only guards
        // the stopped-on-a-slope case.
        if (dir == 0f && motorBack.motorSpeed < 0 || dir == 0f && motorBack.motorSpeed == 0 && slope < 0 && !GameManager.Instance.check1)
        {
            motorBack.motorSpeed = Mathf.Clamp(motorBack.motorSpeed - (decelerationRate - gravity * Mathf.Sin(slope * Mathf.PI / 180) * 80f) * Time.deltaTime, maxFwdSpeed, 0f);
        }
       else if (dir == 0f && motorBack.motorSpeed > 0 || dir == 0f && motorBack.motorSpeed == 0 && slope > 0 && !GameManager.Instance.check1)
        {
            motorBack.motorSpeed = Mathf.Clamp(motorBack.motorSpeed - ((-decelerationRate) - gravity * Mathf.Sin(slope * Mathf.PI / 180) * 80f) * Time.deltaTime, 0f, maxBwdSpeed);
        }
        
       
        // Emergency brake at 2500 per second takes full speed (900) to 0 in about 0.36 s. The
        // clamp stops it at 0 instead of reversing.
        if (isEmergencyBreakPresee && motorBack.motorSpeed > 0)
        {
            motorBack.motorSpeed = Mathf.Clamp(motorBack.motorSpeed - brakeSpeed * Time.deltaTime, 0f, maxBwdSpeed);
        }
       

        else if (isEmergencyBreakPresee && motorBack.motorSpeed < 0)
        {
            motorBack.motorSpeed = Mathf.Clamp(motorBack.motorSpeed + brakeSpeed * Time.deltaTime, maxFwdSpeed, 0f);
        }

        // Normal brake at 800 per second takes about 1.1 s from full speed. It stacks with the
        // emergency brake if both flags are set.
        if (isNormalBreak && motorBack.motorSpeed > 0)
        {
            motorBack.motorSpeed = Mathf.Clamp(motorBack.motorSpeed - brakeSpeed2 * Time.deltaTime, 0f, maxBwdSpeed);
        }
        else if (isNormalBreak && motorBack.motorSpeed < 0)
        {
            motorBack.motorSpeed = Mathf.Clamp(motorBack.motorSpeed + brakeSpeed2 * Time.deltaTime, maxFwdSpeed, 0f);
        }

        // JointMotor2D is a struct, so the edited copy has no effect until it is written back to
        // each joint.
        wheelJoints[0].motor = motorBack;
        wheelJoints[1].motor = motorBack;
        wheelJoints[2].motor = motorBack;
        wheelJoints[3].motor = motorBack;
    
    }


    /// <summary>
    /// number 1 means press and anything else means release. The small starting dir is needed so
    /// the ramp condition (dir != 0) becomes true.
    /// </summary>
    private void speedAction(int number)
    {
        Debug.Log("number: " + number);

        if (number == 1)
        {
            GameObject.Find("TrainSound").audio.Play();
            isButtonPressed = true;
            isButtonUp = false;
            dir = 0.0123f;

        }
        else
        {
            isButtonUp = true;
            isButtonPressed = false;
            
            }
    
    
    }

    /// <summary>
    /// Releases the throttle, so dir winds back down to 0 while the brake is applied.
    /// </summary>
    private void emergencyBreak(int number)
    {
        isButtonPressed = false;
        isButtonUp = true;

        if (number == 1)
        {
            isEmergencyBreakPresee = true;
        }
        else
        {
            isEmergencyBreakPresee = false;

        }
    }

    /// <summary>
    /// Also cancels a held emergency brake, so the two brakes are not combined through this path.
    /// </summary>
    private void normalBreakAction(int number)
    {
        isButtonPressed = false;
        isButtonUp = true;
        isEmergencyBreakPresee = false; 
        if (number == 1)
        {
            isNormalBreak = true;

        }
        else
        {
            isNormalBreak = false;

        }
    }

    private void playHornSound()
    {

    }
}
