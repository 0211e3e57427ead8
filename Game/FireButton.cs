/*
 * Turns touches on this GUITexture into "Fire" notifications. Which touch phase counts depends on
 * two static flags, and the ActiveWeapon handler that Start subscribes toggles them.
 */
using UnityEngine;

[RequireComponent(typeof(GUITexture))]
[System.Serializable]
public class FireButton : MonoBehaviour {
	public int touchCount;
	public static bool RIFLEACTIVE	=	true;
	public static bool SHOTGUNACTIVE	=	false;
	public void Start () {
	NotificationCenter.DefaultCenter().AddObserver(this, "ActiveWeapon");
	

	}
	
	public void Update () {
		// Scan through all touches on the iPhone
		NotificationCenter.DefaultCenter().PostNotification(this,"ActiveWeapon");
		for (int i = 0; i < Input.touchCount; i++) 
		{
			UnityEngine.Touch touch = Input.GetTouch(i);
			
			// Moved repeats on every frame a finger drags over the button, giving continuous fire;
			// the Began phase in the shotgun branch fires once per tap.
			if (RIFLEACTIVE && touch.phase == TouchPhase.Moved && guiTexture.HitTest(touch.position))
				{
			
				touchCount++;

				NotificationCenter.DefaultCenter().PostNotification(this,"Fire");
				
				}
			// GUITexture.HitTest tells us if we hit it or not.
			else	if(SHOTGUNACTIVE && touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position)){
			
				touchCount++;
				

				NotificationCenter.DefaultCenter().PostNotification(this,"Fire");
			}
		
		
	}
	
	
		
		
		}
		
		/// <summary>
		/// Swaps the two flags; if neither is true, nothing changes.
		/// </summary>
		public void	ActiveWeapon(Notification notification){
		if (RIFLEACTIVE){
			SHOTGUNACTIVE	=	true;
			RIFLEACTIVE	=	false;
		}else if (SHOTGUNACTIVE){
			RIFLEACTIVE	=	true;
			SHOTGUNACTIVE	=	false;
			
		}
		
		}
}
