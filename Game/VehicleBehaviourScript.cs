using UnityEngine;

/// <summary>
/// Drives the car while Setincar has set oncar: a held touch on the accelerate or brake button, or
/// the Vertical axis, moves its Rigidbody forward or back along the car's forward axis, and the wheel
/// buttons, or the Horizontal axis, turn it.
/// </summary>
[RequireComponent(typeof(Rigidbody))]
public class VehicleBehaviourScript : MonoBehaviour
{
	public bool oncar;
	public GUITexture accelerateButton;
	public GUITexture brakeButton;
	public GUITexture wheelLeftButton;
	public GUITexture wheelRightButton;
	public float speed = 10;
	public float turnSpeed = 45;

	void Update()
	{
		if (!oncar)
			return;
		Drive(Input.GetAxis("Vertical") * speed);
		transform.Rotate(0, Input.GetAxis("Horizontal") * turnSpeed * Time.deltaTime, 0);
		for (int i = 0; i < Input.touchCount; i++)
		{
			UnityEngine.Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
				continue;
			float drive = 0;
			if (accelerateButton.HitTest(touch.position))
				drive = speed;
			if (brakeButton.HitTest(touch.position))
				drive = -speed;
			Drive(drive);
			if (wheelLeftButton.HitTest(touch.position))
				transform.Rotate(0, -turnSpeed * Time.deltaTime, 0);
			if (wheelRightButton.HitTest(touch.position))
				transform.Rotate(0, turnSpeed * Time.deltaTime, 0);
		}
	}

	void Drive(float drive)
	{
		if (drive == 0)
			return;
		Vector3 velocity = transform.forward * drive;
		velocity.y = rigidbody.velocity.y;
		rigidbody.velocity = velocity;
	}
}
