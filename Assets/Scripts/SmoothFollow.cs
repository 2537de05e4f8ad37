/*
 * Each LateUpdate, this places the object behind the target at the set distance and points it at
 * the target, raised by targetHeight. Yaw eases toward the target's heading plus horizontal input
 * times turnFromInput, and height eases toward the target's height plus the height offset. With no
 * target it does nothing.
 */
using UnityEngine;

[System.Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour
{
	public Transform target;
	public float targetHeight;
	public float distance;
	public float height ;
	public float heightDamping ;
	public float rotationDamping;
    public float turnFromInput;

	public SmoothFollow() 
	{
		distance = 10.0f;
		height = 5.0f;
		heightDamping = 2.0f;
		rotationDamping = 3.0f;
	}

	public void LateUpdate ()
	{
		if (!target)
			{
				return;
			}
			
		float wantedRotationAngle;
		float wantedHeight;
		
		float currentRotationAngle;
		float currentHeight;

        // Only the yaw of the target's facing is kept, so its pitch and roll never tilt the
        // camera.
        var targetRotation = Quaternion.LookRotation(target.transform.forward);
        var vector = targetRotation.eulerAngles;
        wantedRotationAngle = vector.y;
        wantedRotationAngle += Input.GetAxis("Horizontal") * turnFromInput;
		wantedHeight = target.position.y + height;
		
        vector = transform.eulerAngles;
        currentRotationAngle = vector.y;
        vector = transform.position;
        currentHeight = vector.y;
		
		// LerpAngle takes the short way across 0/360, and with a damping of 3 at a deltaTime of
		// 0.02 it closes 6% of the gap each frame.
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		var currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
		vector = target.position;
		vector.y += targetHeight;
		transform.position = vector;
		
		// Steps back from the raised target point along the eased yaw.
		transform.position -= currentRotation * Vector3.forward * distance;
		
		
		Vector3 cameraPosition = transform.position;
		// Only the height is replaced by the eased value, while the horizontal position stays from
		// the yaw and distance.
		cameraPosition.y = currentHeight;
		transform.position = cameraPosition;

        transform.LookAt(vector);
	}


}
