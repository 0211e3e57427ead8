using UnityEngine;

[System.Serializable] public class Rigidbody_Obj : UnityEngine.MonoBehaviour {
	
	public bool on = false;
			
			
	public virtual void Start () {
	
	
	}
	
	/// <summary>
	/// This runs every frame, so the state of "on" is re-applied continuously rather than once; a
	/// Rigidbody is added only when the object has none.
	/// </summary>
	public virtual void Update () {
		
		if (on) {
			
			if (!rigidbody) gameObject.AddComponent("Rigidbody");
			
		}else 
		{
			Destroy (gameObject.rigidbody);
			
		}
		
	
	}
}
