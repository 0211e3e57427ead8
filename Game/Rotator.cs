using UnityEngine;

[System.Serializable]
public class Rotator : MonoBehaviour {
	
	private Transform myTrans;
	public int rotateSpeed = 20;
	
	// Use this for initialization
	public virtual void Awake ()  {
		myTrans = transform;
	}
	
	// Update is called once per frame
	public virtual void Update ()  {
		// Scaling by deltaTime makes rotateSpeed degrees per second around the local X axis.
		myTrans.Rotate(new Vector3(Time.deltaTime*rotateSpeed,0,0));
	}
}
