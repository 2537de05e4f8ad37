/*
 * Moves and turns the object while the left mouse button is held. The movement axes push it along
 * the camera's facing, at speeds that grow by StepX or StepY on each frame a key is held and are
 * capped at plus or minus MaxSpeedX and MaxSpeedY. When the button is released, the speeds fall
 * back toward zero. Mouse deltas add up in rotationX and rotationY, which Adjust360andClamp wraps
 * and clamps before KeyLookAround and KeyLookUp build the rotation from them. Height always ends
 * the frame between 100 and 2000.
 */
using UnityEngine;

[System.Serializable]
public class MouseLookPlusx : MonoBehaviour 
{
    public Axes Axis;

    public float sensitivityX;
    public float sensitivityY;

    public float minimumX;
    public float maximumX;

    public float minimumY;
    public float maximumY;

    public float rotationX;
    public float rotationY;

    public float lookSpeed;

    /// <summary>
    /// SpeedX and SpeedY are the current movement multipliers, StepX and StepY are how much they
    /// change per frame, and MaxSpeedX and MaxSpeedY cap their size.
    /// </summary>
    public float  SpeedX,  SpeedY ,  StepX,  StepY;
    public int  MaxSpeedX,  MaxSpeedY;

    /// <summary>
    /// True only on frames where the button is held, and it gates both movement and looking.
    /// </summary>
    bool wasClicked;

    /// <summary>
    /// Sets default tuning, and values saved on the component in the inspector replace these.
    /// </summary>
    public MouseLookPlusx()
    {
        Axis = Axes.MouseXandY;
        sensitivityX = 5;
        sensitivityY = 5;
        minimumX = -360;
        maximumX = 360;
        minimumY = -360;
        maximumY = 360;
        rotationX = 1;
        rotationY = 1;
        lookSpeed = 1;
        SpeedX = 0.05f;
        SpeedY = 0.05f;
        StepX = 0.5f;
        StepY = 0.5f;
        MaxSpeedX = 10;
        MaxSpeedY = 10;
    }

    void Start()
	{
        // Freezing rotation keeps physics from turning the body, so only this script sets its
        // rotation.
        if (rigidbody)
			rigidbody.freezeRotation = true;
	}
    public Camera cameraReference;
    public Light Sun;

	void Update () 
	{
        if(Input.GetMouseButton(0)) //Mouse 1 is pressed, can now move camera
        {
            wasClicked = true;
        } else
        {
            wasClicked = false;
            // Decay runs at twice the step and stops at zero instead of overshooting, so with
            // StepX 0.5 a SpeedX of 3 goes 2, 1, 0.
            if (SpeedX < 0)
            {
                SpeedX = Mathf.Min(SpeedX + StepX * 2, 0);
            }
            if (SpeedX > 0)
            {
                SpeedX = Mathf.Max(SpeedX - StepX * 2, 0);
            }

            if (SpeedY < 0)
            {
                SpeedY = Mathf.Min(SpeedY + StepY * 2, 0);
            }
            if (SpeedY > 0)
            {
                SpeedY = Mathf.Max(SpeedY - StepY * 2, 0);
            }
        }
        if(wasClicked) //is User allowed to move camera?
        {
            if (Input.GetAxis("Vertical") != 0)
            {
                float verticalMovement = Input.GetAxis("Vertical");
                // Because SpeedY grows after each move, holding the key speeds up over time: 0.05,
                // then 0.55, then 1.05.
                transform.localPosition += cameraReference.transform.localRotation * new Vector3(0, 0, verticalMovement) * SpeedY;
                SpeedY += StepY;
            }

            if (Input.GetAxis("Horizontal") != 0)
            {

                float horizontalMovement = Input.GetAxis("Horizontal");
                transform.localPosition += cameraReference.transform.localRotation * new Vector3(horizontalMovement, 0, 0) * SpeedX;
                SpeedX += StepX;
            }
			if (Axis == Axes.MouseXandY)
			{
                // Lerp(a, a*s, t) equals a*(1+(s-1)*t), so a delta of 2 with sensitivity 5 at a
                // deltaTime of 0.02 adds 2.16.
                rotationX += Mathf.Lerp(Input.GetAxis("Mouse X"), Input.GetAxis("Mouse X") * sensitivityX, Time.deltaTime);
                rotationY += Mathf.Lerp(Input.GetAxis("Mouse Y"), Input.GetAxis("Mouse Y") * sensitivityY, Time.deltaTime);

                Adjust360andClamp();

				// KeyLookAround replaces the whole rotation with yaw, and KeyLookUp then adds
				// pitch on top, so swapping them would lose the pitch.
				KeyLookAround();
				KeyLookUp();
            }
			else if (Axis == Axes.MouseX)
			{
                 // Faster movement makes mouse turns smaller, and StepX stands in when the speed
                 // is zero so the division never uses zero.
                 rotationX += Input.GetAxis("Mouse X") * sensitivityX / (SpeedX != 0 ? SpeedX : StepX);

                Adjust360andClamp();

				KeyLookAround();
				KeyLookUp();
			}
			else
			{
                rotationY += Input.GetAxis("Mouse Y") * sensitivityY / (SpeedY != 0 ? SpeedY : StepY);
                

                Adjust360andClamp();

				KeyLookAround();
				KeyLookUp();
                SpeedY += StepY;
			}
        

        if (SpeedX > MaxSpeedX)
            SpeedX = MaxSpeedX;
        if (SpeedY > MaxSpeedY)
            SpeedY = MaxSpeedY;
        if (SpeedX < -MaxSpeedX)
            SpeedX = -MaxSpeedX;
        if (SpeedY < -MaxSpeedY)
            SpeedY = -MaxSpeedY;

        if (transform.localPosition.y > 2000f)
        {
            Vector3 localPosition = transform.localPosition;
            localPosition.y = 2000f;
            transform.localPosition = localPosition;
        }
        if (transform.localPosition.y < 100f)
        {
            Vector3 localPosition = transform.localPosition;
            localPosition.y = 100f;
            transform.localPosition = localPosition;
        }
    }

    if (Input.GetKey (KeyCode.Q)) {
				rotationX -= 0.5f;
			}
			if (Input.GetKey (KeyCode.E)) {
				rotationX += 0.5f;
			}
			
		}

   

    void KeyLookAround()
    {
        Adjust360andClamp();

        transform.localRotation = Quaternion.AngleAxis(rotationX, Vector3.up);
    }

    void KeyLookUp()
    {
        Adjust360andClamp();

        // Turning about Vector3.left makes a positive rotationY tilt the view upward.
        transform.localRotation = transform.localRotation * Quaternion.AngleAxis(rotationY, Vector3.left);
    }

    /// <summary>
    /// Only one 360 wrap is applied before clamping, so 370 becomes 10, while 800 becomes 440 and
    /// is then clamped to 360.
    /// </summary>
    public void Adjust360andClamp()
    {
		if (rotationX < -360) 
		{
			rotationX += 360;
		}
		else if (rotationX > 360) 
		{
			rotationX -= 360;
		}
		
		if (rotationY < -360) 
		{
			rotationY += 360;
		}
		else if (rotationY > 360) 
		{
			rotationY -= 360;
		}

        rotationX = Mathf.Clamp(rotationX, minimumX, maximumX);
        rotationY = Mathf.Clamp(rotationY, minimumY, maximumY);
}

	public void Main ()
	{
	}
}
