/*
 * Orbits the camera around target at distance, steering yaw and pitch by mouse axes and, on
 * Android, single-finger drags, and keeps shoot's yaw 90 degrees less than the camera's.
 */
using UnityEngine;

[AddComponentMenu("Scripts/Mouse Orbit")]
public class OrbitCamera : MonoBehaviour {
	
	public Transform target;
    public Transform shoot;
	
	public float distance = 5.0f;
	public float xSpeed = 125.0f;
	public float ySpeed = 50.0f;
 


	private float x = 0.0f;
	private float y = 0.0f;
   	
	void Start () {
		Vector3 angles = transform.eulerAngles;
		x = angles.y;
		y = angles.x;

	}

	void LateUpdate () {
		if (target) {
		if(Application.platform == RuntimePlatform.Android)
		{
		if(Input.touchCount == 1)
               {
		        if(Input.GetTouch(0).phase == TouchPhase.Moved)
		        {
		   		UnityEngine.Touch touch = Input.GetTouch(0);	
		        // A 10-pixel drag turns 10 * 125 * 0.02 = 25 degrees of yaw; pitch is not clamped.
		        x += touch.deltaPosition.x * xSpeed * 0.02f;
		        y -= touch.deltaPosition.y * ySpeed * 0.02f;
		        }
              }
		Quaternion rotation = Quaternion.Euler(y, x, 0);

		transform.rotation = rotation;
		float angleDiff = transform.eulerAngles.y - 90;
		Vector3 temp = shoot.eulerAngles;
		temp.y = angleDiff;
		shoot.eulerAngles = temp;
		
		// Rotating (0, 0, -distance) puts the camera distance units behind target along its own
		// view, so it keeps facing the target.
		Vector3 position = rotation * new Vector3(0.0f, 0.0f, -distance) + target.position;

		transform.position = position;
	
		}
		
	    // This runs on every platform after the Android block, so there the pose is rebuilt from
	    // the same x and y.
	    x += Input.GetAxis("Mouse X") * xSpeed * 0.02f;
		y -= Input.GetAxis("Mouse Y") * ySpeed * 0.02f;
			
		Quaternion rotation1 = Quaternion.Euler(y, x, 0);
		transform.rotation = rotation1;
		float angleDiff1 = transform.eulerAngles.y - 90;
		Vector3 temp1 = shoot.eulerAngles;
		temp1.y = angleDiff1;
		shoot.eulerAngles = temp1;
		
		Vector3 position1 = rotation1 * new Vector3(0.0f, 0.0f, -distance) + target.position;

		transform.position = position1;
	
		}
	}	
}
