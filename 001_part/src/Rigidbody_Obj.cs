using UnityEngine;

[System.Serializable] public class Rigidbody_Obj : UnityEngine.MonoBehaviour {
	
	public bool on = false;
			
			
	public virtual void Start () {
	
	
	}
	
	/// <summary>
	/// This runs every frame, so the state of "on" is re-applied continuously rather than once.
	/// </summary>
	public virtual void Update () {
		
		if (on) {
			
			gameObject.AddComponent("Rigidbody");
			
		}else 
		{
			Destroy (gameObject.rigidbody);
			
		}
		
	
	}
}
