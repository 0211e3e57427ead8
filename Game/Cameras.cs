using System;
using UnityEngine;

/// <summary>
/// This script adds some head bobbing, i.e. vertical oscillation, of the main camera. The script can adjust to the direction
/// and speed of the camera, providing a more realistic effect. For this to work, a touch pad joystick must be assigned,
/// since the script reads its position, falling back to the keyboard axes.
/// </summary>
[Serializable]
public class Cameras : MonoBehaviour
{
	public bool headBobEnabled = true;
    public Vector2 headBobDistance;				/// max amount of horizontal and vertical head bob movement
	public float headBobSpeed = 5.0f;
	public Joystick moveTouchPad;
	private Vector3 initialLocalPos = Vector3.zero;
	private Transform t;

	public void Start () {
	}

	public void Awake () {
		t = transform;
		initialLocalPos = t.localPosition;
	}

	public void Update () {
		if (headBobEnabled) {	// if the camera isn't stoped and we want headbob, it "oscillates the camera"
				float upperLimit = 1.0f;
				// moveTouchPad must be assigned; keyboard axes are used only when a pad axis is
				// exactly 0.
				float ctrlrVert = moveTouchPad.position.y;
				if (ctrlrVert == 0) {	// for WASD-keys or arrow-keys
					ctrlrVert = Input.GetAxis("Vertical");
				}
				var ad = Mathf.Abs(ctrlrVert); //0 to 1
				var ctrlrHor = moveTouchPad.position.x;
				if (ctrlrHor == 0) {	// for WASD-keys or arrow-keys
					ctrlrHor = Input.GetAxis("Horizontal");
				}
				// Blend weight 0..1; vertical 0.3 with no horizontal gives 0.3, so the bob plays
				// at 30% amplitude.
				var ws = Mathf.Min(upperLimit, ad + Mathf.Abs(ctrlrHor));
				// Sine shifted by π/2 acts as cosine; at speed 5 a sway takes about 1.26 s and a
				// vertical bob about 0.63 s.
				var hor = initialLocalPos.x + headBobDistance.x * Mathf.Sin(Time.time * headBobSpeed + Mathf.PI / 2); 
				hor = initialLocalPos.x * (1 - ws) + hor * ws;
				var ver = initialLocalPos.y + headBobDistance.y * Mathf.Sin(Time.time * 2 * headBobSpeed);	// double time, hence double step
				ver = initialLocalPos.y * (1 - ws) + ver * ws;
				// z is kept so only x and y bob.
				t.localPosition = new Vector3(hor, ver, t.localPosition.z);
		}

	}
}
