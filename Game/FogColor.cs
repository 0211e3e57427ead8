/*
 * Three on-screen sliders pick red, green and blue values from 0 to 1, and tapping the knopka
 * texture copies them into the scene's fog colour. OnGUI only moves the fields. The fog changes
 * only in Update, when the first touch begins inside the texture.
 */
using UnityEngine;

[System.Serializable]
public class FogColor : MonoBehaviour {

	public GUITexture knopka;
	public	float	Red;
	public	float	Green;
	public	float	Blue;
	public	float 	SliderDivisor=7;
	public	float 	UnusedScale =5.5f;
	public	float 	RectHeightDivisor =2;
	public	float 	RectWidthDivisor =21;
	public	float 	UnusedOffset;
	private Transform held;

	public void	Update	(){
	
		Camera cam = GameObject.FindGameObjectWithTag("MainCamera").camera;	
		if(Input.touchCount>0){	
			UnityEngine.Touch touch = Input.touches[0];
			
			if (touch.phase==TouchPhase.Began && knopka.HitTest(touch.position)){	
				// The current fog colour is read first so its alpha stays as it was.
				Color fog = RenderSettings.fogColor;
				fog.r=Red;
				fog.g=Green;
				fog.b=Blue;
				RenderSettings.fogColor = fog;
				
			}
		}
	}
		
	
	public void OnGUI ()
	
	{
	GUI.skin= (GUISkin)Resources.Load("GUISkin");
	
		GUI.Label(new Rect(Screen.height/27,Screen.width/8,Screen.height/RectHeightDivisor,Screen.width/RectWidthDivisor),"Red");
		GUI.Label(new Rect(Screen.height/27,Screen.width/(5.5f),Screen.height/RectHeightDivisor,Screen.width/RectWidthDivisor),"Green");
		GUI.Label(new Rect(Screen.height/27,Screen.width/(4.2f),Screen.height/RectHeightDivisor,Screen.width/RectWidthDivisor),"Blue");
	
	// Rect x comes from screen height and y from screen width: on a 1920 by 1080 screen this
	// slider sits at x 1080/7 ≈ 154, y 1920/7.5 = 256, sized 540 by about 91.
	Red = GUI.HorizontalSlider (new Rect (Screen.height/SliderDivisor, Screen.width/(7.5f), Screen.height/RectHeightDivisor, Screen.width/RectWidthDivisor), Red, 0, 1);
	Green =GUI.HorizontalSlider (new Rect (Screen.height/SliderDivisor, Screen.width/(5.2f), Screen.height/RectHeightDivisor, Screen.width/RectWidthDivisor), Green, 0, 1);
	Blue=GUI.HorizontalSlider (new Rect (Screen.height/SliderDivisor, Screen.width/4, Screen.height/RectHeightDivisor, Screen.width/RectWidthDivisor), Blue, 0, 1);
	

	}
}
