using UnityEngine;

/// <summary>
/// Walks the player's CharacterController by the move joystick along the player's facing: the
/// stick's y at forwardSpeed or backwardSpeed, its x at sidestepSpeed. Jump, SpeedPlayer and
/// JumpButtonController set the speeds and jum; a grounded player with jum set jumps at jumpSpeed.
/// </summary>
[RequireComponent(typeof(CharacterController))]
public class FirstPersonControl : MonoBehaviour
{
	public Joystick moveTouchPad;
	public float forwardSpeed = 4;
	public float backwardSpeed = 1;
	public float sidestepSpeed = 1;
	public float jumpSpeed = 8;
	public bool jum;
	private float verticalSpeed;

	void Update()
	{
		CharacterController character = GetComponent<CharacterController>();
		Vector2 stick = moveTouchPad.position;
		float speed = stick.y > 0 ? forwardSpeed : backwardSpeed;
		Vector3 movement = transform.TransformDirection(new Vector3(stick.x * sidestepSpeed, 0, stick.y * speed));
		if (character.isGrounded)
			verticalSpeed = jum ? jumpSpeed : 0;
		// Gravity pulls every frame, so a grounded player stays pressed onto the ground.
		verticalSpeed += Physics.gravity.y * Time.deltaTime;
		movement.y = verticalSpeed;
		character.Move(movement * Time.deltaTime);
	}
}
