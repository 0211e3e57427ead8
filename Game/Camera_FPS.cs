/*
 * Tilts the object about its local X axis from vertical mouse input, clamped between two limits,
 * and optionally bobs its local position while movement input is held. Awake caches the transform
 * and starting position, which Update uses each frame.
 */
using UnityEngine;

public class Camera_FPS : MonoBehaviour {
	public float rotationSpeed = 600f;
	public bool invertY = true;
	
	public bool headBobEnabled = true;
	public Vector2 headBobDistance = new Vector2(0.2f, 0.3f);
	public float headBobSpeed = 5f;
	private Vector3 initialLocalPos;
	
	public Vector2 rotationLimit;
	
	private float rot;
	private Transform t;

	
	public void Awake () {
		t = transform;
		initialLocalPos = t.localPosition;
	}

	public void Update () {
		rot += Input.GetAxis("Mouse Y") * rotationSpeed * (invertY ? -1 : 1) * Time.deltaTime;

		// rotationLimit.y is the lower bound and .x the upper, so the default zero vector locks
		// rot at 0.
		if (rot < rotationLimit.y) rot = rotationLimit.y;
		if (rot > rotationLimit.x) rot = rotationLimit.x;


		t.localRotation = Quaternion.AngleAxis(rot, Vector3.right);
		
		
		if (headBobEnabled) {
			// Blend weight: input 0 keeps the rest position; 0.6 plus 0.7 caps at 1, giving full
			// bob.
			float waveslice = Mathf.Min (1f, (Mathf.Abs(Input.GetAxis("Vertical")) + Mathf.Abs(Input.GetAxis("Horizontal"))));
			
			
			float xCord = initialLocalPos.x + headBobDistance.x * Mathf.Sin(Time.time * headBobSpeed + (Mathf.PI/2));
			float xCordPercent = initialLocalPos.x * (1f - waveslice) + (xCord * waveslice);
			
			// Double frequency gives two vertical bobs per sideways swing.
			float yCord = initialLocalPos.y + headBobDistance.y * Mathf.Sin(Time.time * 2 * headBobSpeed);
			float yCordPercent = initialLocalPos.y * (1f - waveslice) + (yCord * waveslice);
			
			
			
			t.localPosition = new Vector3(xCordPercent, yCordPercent, t.localPosition.z);
		}
	}
}
