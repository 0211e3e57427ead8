/*
 * Lets the player tint a car: three sliders hold red, green and blue values from 0 to 1, and a
 * touch that starts on knopka casts a ray through the centre of the main camera's view. When the
 * ray hits an object tagged "Car", the three values go into that object's Sel_mat_car and its on
 * flag is set, so that component applies the colour from then on.
 */
using UnityEngine;

[System.Serializable]
public class Car_color : MonoBehaviour
{
	
	 public GUITexture knopka;
	 public float Red;
	 public float Green;
	 public float Blue;
	 public float x;
	 public float	x2 = 5.5f;
	 public float	x3 = 2;
	 public float	x4 = 21;
	 public float	x5;
	 private Transform held;
	
	void Start () {
	
	}

	void Update () {
	
	Camera camera = GameObject.FindGameObjectWithTag("MainCamera").camera;
	
	 	if (Input.touchCount > 0)
 {
 UnityEngine.Touch touch = Input.touches[0];
 if(touch.phase == TouchPhase.Began)
 {
 if(knopka.HitTest(touch.position))
 {
 
 // Viewport point (0.5, 0.5) is the centre of the view, so the car must sit under the screen
 // centre, not under the finger.
 Ray ray = camera.ViewportPointToRay(new Vector3(0.5f,0.5f,0));
 RaycastHit hit;
 if(Physics.Raycast(ray, out hit)){
 if(hit.transform.gameObject.tag == "Car"){
 held = hit.transform;
 print(held);
 Sel_mat_car selMatCar = (Sel_mat_car)hit.transform.GetComponent("Sel_mat_car");
 selMatCar.on=true;
 selMatCar.xx=Red;
 selMatCar.yy=Green;
 selMatCar.zz=Blue;
 
 }
 }
 }
}
}
}

	void OnGUI () {
	 GUI.skin = (GUISkin)Resources.Load("GUISkin");
	 
	 GUI.Label(new Rect((Screen.height/27), Screen.width/8, Screen.height/x3, Screen.width/x4), "Red");
	 GUI.Label(new Rect((Screen.height/27), Screen.width/5.5f, Screen.height/x3, Screen.width/x4), "Green");
	 GUI.Label(new Rect((Screen.height/27), Screen.width/4.2f, Screen.height/x3, Screen.width/x4), "Blue");
	 // Each slider's x position is Screen.height divided by x; its y position is Screen.width
	 // divided by a fixed number.
	 Red=GUI.HorizontalSlider(new Rect(Screen.height/x, Screen.width/7.5f, Screen.height/x3, Screen.width/x4), Red, 0, 1);
	 Green=GUI.HorizontalSlider(new Rect(Screen.height/x, Screen.width/5.2f, Screen.height/x3, Screen.width/x4), Green, 0, 1);
	 Blue=GUI.HorizontalSlider(new Rect(Screen.height/x, Screen.width/4, Screen.height/x3, Screen.width/x4), Blue, 0, 1);
	 
	
	}
}
