/*
 * Switches the scene-wide RenderSettings fog on through Fot and off through Fof.
 */
using UnityEngine;

[System.Serializable] public class Fog : UnityEngine.MonoBehaviour {
	

public virtual void Fot () {
	
	RenderSettings.fog = true;
	
		
	}
	
	public virtual void Fof () {
		
		RenderSettings.fog = false;
		
	}
		
	

}
