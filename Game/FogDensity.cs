/*
 * One slider sets a value from 0 to 1, shown in a label beside it, and tapping the knopka texture
 * applies it as the scene's fog density.
 */
using UnityEngine;

[System.Serializable]
public class FogDensity : MonoBehaviour {


	public GUITexture knopka;
	public	float Red;
	public	GameObject Sun;
	public 	float SliderDivisor=7;
	public 	float UnusedScale =5.5f;
	public 	float RectHeightDivisor =2;
	public 	float RectWidthDivisor =21;
	public 	float UnusedOffset;
	private Transform held;

	
	public void	Update	(){
	
		Camera cam = GameObject.FindGameObjectWithTag("MainCamera").camera;	
		if(Input.touchCount>0){	
			UnityEngine.Touch touch = Input.touches[0];
			
			if (touch.phase==TouchPhase.Began && knopka.HitTest(touch.position)){	
				// The value is copied only on a tap; moving the slider alone leaves the fog as it
				// is.
				RenderSettings.fogDensity=Red;
				
				
			}
		}
	}
		
	
	public void OnGUI ()
	
	{
	GUI.skin= (GUISkin)Resources.Load("GUISkin");
	
		GUI.Label(new Rect(Screen.height/27,Screen.width/8,Screen.height/RectHeightDivisor,Screen.width/RectWidthDivisor),Red.ToString());
		
	
	Red = GUI.HorizontalSlider (new Rect (Screen.height/SliderDivisor, Screen.width/(7.5f), Screen.height/RectHeightDivisor, Screen.width/RectWidthDivisor), Red, 0, 1);
	
	

	}
}
