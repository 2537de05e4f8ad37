/*
 * Moves and turns a free camera. While the left mouse button is held, the Vertical and Horizontal
 * axes push the object along the reference camera's facing, and the mouse turns it. After release,
 * the speeds decay back toward zero. Yaw and pitch build up in rotationX and rotationY.
 * Adjust360andClamp wraps and clamps them, KeyLookAround sets yaw from scratch, and KeyLookUp must
 * run after it to add pitch on top.
 */
using System;
using UnityEngine;

[Serializable]
public class MouseLookPlus : MonoBehaviour
{
	
	public Axes Axis = Axes.MouseXandY;
	public float sensitivityX=5F,
				sensitivityY=5,
				minimumX=-360,
				maximumX=360,
				minimumY=-360,
				maximumY=360,
				rotationX=1,
				rotationY=1,
				lookSpeed=1,
				SpeedX=0.05f,
				SpeedY=0.05f,
				StepX=0.5f,
				StepY=0.5f;
	public int MaxSpeedX=10,
			   MaxSpeedY=10;
	bool wasClicked=false;
	public Camera cameraReference;
	public Light Sun;
	public void  Update ()
	{
				
		// While the button is held, keys move and the mouse turns the view. On release, each speed
		// steps toward zero by twice its step every frame, stopping at zero.
		if (Input.GetMouseButton(0)){
			wasClicked=true;
		}
		else{
			wasClicked=false;
			if (SpeedX<0){
				SpeedX=Mathf.Min(SpeedX+StepX*2,0);
			}
			if (SpeedX>0){
				SpeedX=Mathf.Max(SpeedX-StepX*2,0);
			}
			if (SpeedY<0){
				SpeedY=Mathf.Min(SpeedY+StepY*2,0);
			}
			if (SpeedY>0){
				SpeedY=Mathf.Max(SpeedY-StepY*2,0);
			}
		}
		
		
		
		if (wasClicked){
			
			if (Input.GetAxis ("Vertical")!=0){
				float keyUpdownMove=Input.GetAxis ("Vertical");
				// Speed grows by its step after each frame in which the key is held. With StepY at
				// 0.5, the first three frames move at 0.05, 0.55 and 1.05 times the axis value,
				// until MaxSpeedY caps it.
				transform.localPosition+=cameraReference.transform.localRotation*new Vector3(0,0,keyUpdownMove)*SpeedY;
				SpeedY+=StepY;
			}	
			if (Input.GetAxis ("Horizontal")!=0){
				float keyLeftrightMove=Input.GetAxis("Horizontal");		
				transform.localPosition+=cameraReference.transform.localRotation*new Vector3(keyLeftrightMove,0,0)*SpeedX;
				SpeedX+=StepX;
			}
			

			if (Axis == Axes.MouseXandY) {
					rotationX += Mathf.Lerp(Input.GetAxis("Mouse X"), Input.GetAxis("Mouse X") * sensitivityX, Time.deltaTime);
					rotationY += Mathf.Lerp(Input.GetAxis("Mouse Y"), Input.GetAxis("Mouse Y") * sensitivityY, Time.deltaTime);
				Adjust360andClamp();
					KeyLookAround();		
					KeyLookUp();
					
			}
			
			else if (Axis ==Axes.MouseX){
				// Dividing by the current speed makes the view turn less as movement speeds up.
				// StepX is used instead when SpeedX is zero, so there is no division by zero.
				rotationX += Input.GetAxis("Mouse X") * sensitivityX/(SpeedX!=0 ? SpeedX : StepX);
				Adjust360andClamp();
				KeyLookAround();
				KeyLookUp();
				
			}
		
			
			else{
				rotationY += Input.GetAxis("Mouse Y") * sensitivityY/(SpeedY!=0 ? SpeedY : StepY);
				Adjust360andClamp();
				KeyLookAround();
				KeyLookUp();
				SpeedY+=StepY;
			}
			
			if (SpeedX>MaxSpeedX){
				SpeedX=MaxSpeedX;
			}
			
			if (SpeedY>MaxSpeedY){
				SpeedY=MaxSpeedY;	
			}
			
			if (SpeedX<-MaxSpeedX){
				SpeedX=-MaxSpeedX;
			}
			
			if (SpeedY<-MaxSpeedY){
				SpeedY=-MaxSpeedY;	
			}
			
			// Height is kept between 100 and 2000 only on frames when the button is held.
			if (transform.localPosition .y>2000){
				Vector3 temp=transform.localPosition;
				temp.y=2000;
				transform.localPosition = temp;
				
			}
				
			if (transform.localPosition .y<100){
				Vector3 temp=transform.localPosition;
				temp.y=100;
				transform.localPosition = temp;
				
			}
			
		}
		
		
		
		// Q and E change the stored yaw at any time, but the transform only gets it on a later
		// held frame, through KeyLookAround.
		if (Input.GetKey(KeyCode.Q)){
			rotationX-=0.5f;
		}

		
		if (Input.GetKey(KeyCode.E)){
			rotationX+=0.5f;
		}
	

		
	}

	public void KeyLookAround ()
	{	Adjust360andClamp();
		transform.localRotation =	Quaternion.AngleAxis(rotationX, Vector3.up);
	}
	
	
	public void KeyLookUp ()
	{	
		Adjust360andClamp();
		transform.localRotation =  transform.localRotation * Quaternion.AngleAxis(rotationY, Vector3.left);
	}
	

	
	public void Adjust360andClamp ()
	{
		// Only one 360 is added or removed per call, and then the values are clamped to the
		// minimum and maximum fields.
		if (rotationX<-360)
			rotationX+= 360;
	
		else if (rotationX>360)
			rotationX-= 360;
	
	
		if (rotationY<-360)
			rotationY+= 360;
	
		else if (rotationY>360)
			rotationY-= 360;
			
		rotationX = Mathf.Clamp (rotationX, minimumX, maximumX);
		rotationY = Mathf.Clamp (rotationY, minimumY, maximumY);
	}
	
	public void Start (){
		if (rigidbody) 
			rigidbody.freezeRotation=true;
	}
	
	public void Main ()
	{
	}
	
	
}
