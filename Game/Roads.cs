/*
 * Applies a texture chosen from a scrolling list to an aimed object. OnGUI draws one button per
 * Image entry and stores the clicked name in textFieldString. When a touch begins on knopka,
 * Update casts a ray through the screen centre and hands that name to the hit object's
 * Select_material, which then loads it from Resources every frame.
 */
using UnityEngine;


public class Roads : MonoBehaviour 
{
						public GUITexture knopka;
	public Texture[] Image;
	public string textFieldString = string.Empty ;         
						public float x;
						public float x2;
					public float x3 = 12.5F;
public float x4 = 21;
	private GameObject  heldObject;
				
Vector2 cubePosition = Vector2.zero;
						
						int one = 9;
			
						
		// Use this for initialization
public virtual void Start () 
{     
						// one divides the screen height into button heights using integer
						// division: a height of 800 gives 800/16 = 50, and 320 gives 320/9 = 35. A
						// height of exactly 480 keeps the initial 9.
						if(Screen.height>480) one = 16;
					else if (Screen.height<480) one = 9;
		
}
		
		// Update is called once per frame
		public virtual void Update () 
{
				Camera mainCamera = GameObject.FindGameObjectWithTag("MainCamera").camera;

		

		if(Input.touchCount>0)
		{
			UnityEngine.Touch touch = Input.touches[0];
			if (touch.phase == TouchPhase.Began)
			{		
				if (knopka.HitTest (touch.position))
			{
				Ray ray = mainCamera.ViewportPointToRay (new Vector3 (0.5F, 0.5F, 0));
				RaycastHit hit = new RaycastHit ();
									
				if(Physics.Raycast(ray,out hit) && hit.transform.gameObject.tag == "Object")
				{
					heldObject = hit.transform.gameObject;
					 Select_material selectMaterial = (Select_material)heldObject.GetComponent("Select_material");
													selectMaterial.on = true;
													selectMaterial.names = textFieldString;
													// Clearing url makes Select_material load names from
													// Resources rather than keep a downloaded texture.
													selectMaterial.url = null;
				
				}
			}
					
		}
		}	
}

public virtual void  OnGUI (){
GUI.skin = Resources.Load("GUISkin") as GUISkin;
// The content is 50 pixels per entry, matching the button spacing, so 6 textures scroll over 300
// pixels; on a screen whose buttons are taller than 50, entries grow to the button height.
cubePosition = GUI.BeginScrollView(
    new Rect (Screen.width/60 ,
              Screen.height/7,
              Screen.width/4,
              Screen.height/4),
    cubePosition, new Rect (0, 0,
                             50,
                            Image.Length * Mathf.Max(50, Screen.height/one)));
for(var i=0 ; i<Image.Length ; i++) {
    Texture texture = Image[i];
    if(GUI.Button(new Rect(0, Mathf.Max(50, Screen.height/one)*i,Screen.width/5 ,Screen.height/one), texture.name)) textFieldString = texture.name;
}
GUI.EndScrollView();
}
}
