/*
 * Places blocks where the screen centre points when the knopka texture is tapped, using RGB values
 * from three sliders. A hit on a collider tagged "Object" puts the new block beside it, one unit
 * out along the face normal. A hit on "Terrain" snaps the block to the nearest whole x and z at
 * height 0.5. The slider values are then written into the new block's Select_material component.
 */
using UnityEngine;
[System.Serializable]
public class MineCraftDo : MonoBehaviour {
	public GUITexture knopka;
	public GameObject block;
	public	float	Red;
	public	float	Green;
	public	float	Blue;
	public 	float SliderDivisor=7;
	public 	float UnusedScale =5.5f;
	public 	float RectHeightDivisor =2;
	public 	float RectWidthDivisor =21;
	public 	float UnusedOffset;
	private Transform held;
	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
		Camera cam = GameObject.FindGameObjectWithTag("MainCamera").camera;	
		if(Input.touchCount>0){	
			UnityEngine.Touch touch = Input.touches[0];
			
			if (touch.phase==TouchPhase.Began && knopka.HitTest(touch.position)){	
				
			// Viewport (0.5, 0.5) is the screen centre, so the aim does not depend on where the
			// finger is.
			Ray origin = cam.ViewportPointToRay(new Vector3(0.5f,0.5f,0)); 
			RaycastHit hit; 
				if( Physics.Raycast( origin, out hit) ) 
				{ 
					if (hit.transform.gameObject.tag =="Object"){
					Vector3 pos = hit.collider.transform.position;
					
					print(pos);
					
					// The unit-length normal is added to the struck object's position, not to
					// hit.point, so the block lands one unit out from that object's centre.
					pos = pos + hit.normal;
					
					
					GameObject blocks = (GameObject)Instantiate(block,pos, Quaternion.identity);
					// Looking up Select_material by name returns null if the block prefab lacks
					// it, so the assignments below require that component on the prefab.
					Select_material matSelector = (Select_material)blocks.transform.GetComponent("Select_material");
					 matSelector.on =true;
					 matSelector.xx = Red;
					 matSelector.yy = Green;
					 matSelector.zz = Blue;
				 }else if (hit.transform.gameObject.tag =="Terrain"){
					Vector3 pos1 = hit.point;
					print(pos1);
					pos1.y=0.5f;
					pos1.x = Mathf.Round(pos1.x);
					// Example: hit.point (3.4, 0.02, -7.6) becomes (3, 0.5, -8). Mathf.Round sends
					// exact halves to the even number, so 2.5 gives 2.
					pos1.z = Mathf.Round(pos1.z);

					GameObject blocks1 = (GameObject)Instantiate(block,pos1, Quaternion.identity);
					Select_material matSelector1 = (Select_material)blocks1.transform.GetComponent("Select_material");
					 matSelector1.on =true;
					 matSelector1.xx = Red;
					 matSelector1.yy = Green;
					 matSelector1.zz = Blue;
					 
					 }
				}
				
			
				
			}
			
		}
	}
	
	
	public void OnGUI ()
	
	{
	
	GUI.skin= (GUISkin)Resources.Load("GUISkin");
	
		GUI.Label(new Rect(Screen.height/27,Screen.width/8,Screen.height/RectHeightDivisor,Screen.width/RectWidthDivisor),"Red");
		GUI.Label(new Rect(Screen.height/27,Screen.width/(5.5f),Screen.height/RectHeightDivisor,Screen.width/RectWidthDivisor),"Green");
		GUI.Label(new Rect(Screen.height/27,Screen.width/(4.2f),Screen.height/RectHeightDivisor,Screen.width/RectWidthDivisor),"Blue");
	
	Red = GUI.HorizontalSlider (new Rect (Screen.height/SliderDivisor, Screen.width/(7.5f), Screen.height/RectHeightDivisor, Screen.width/RectWidthDivisor), Red, 0, 1);
	Green =GUI.HorizontalSlider (new Rect (Screen.height/SliderDivisor, Screen.width/(5.2f), Screen.height/RectHeightDivisor, Screen.width/RectWidthDivisor), Green, 0, 1);
	Blue=GUI.HorizontalSlider (new Rect (Screen.height/SliderDivisor, Screen.width/4, Screen.height/RectHeightDivisor, Screen.width/RectWidthDivisor), Blue, 0, 1);
	

	}
}
