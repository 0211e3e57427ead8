/*
 * Pushes the rigidbody with device tilt each frame, then spins the ball to match how far it
 * actually moved.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(Rigidbody))]
public class RollABall : MonoBehaviour {
    public Vector3 tilt=Vector3.zero;
	public float speed;
	
	private float circ;
	private Vector3 previousPosition;

    public void Start () {
	    circ = 2f * Mathf.PI * collider.bounds.extents.x;
		previousPosition = transform.position;
    }

    public void Update () {
        tilt.x = -Input.acceleration.y;
		tilt.z = Input.acceleration.x;
		rigidbody.AddForce (tilt * speed * Time.deltaTime);
    }
	
	public void LateUpdate()
	{
	    Vector3 diff = transform.position - previousPosition;
		diff = new Vector3(diff.z, 0f, -diff.x);
		// Distance over circumference times 360 gives degrees, so rolling one full circumference
		// turns the ball once.
		transform.Rotate(diff / circ * 360, Space.World);
		previousPosition = transform.position;
    }
}
