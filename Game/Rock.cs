/*
 * Lets the player pick a texture name from a scrolling button list and apply it to the object
 * under the screen centre. The name chosen in OnGUI waits in textFieldString until a touch begins
 * on knopka; Update then switches on the hit object's Select_material with that name.
 */
using UnityEngine;


public class Rock : MonoBehaviour 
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
						// Rows are Screen.height/one pixels tall in integer division, for example
						// 720/16 = 45, and OnGUI spaces them at least 50 apart. A height of
						// exactly 480 matches neither branch and keeps 9.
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
									 							selectMaterial.url = null;
				}
			}
					
		}
		}	
}

public virtual void  OnGUI (){
	GUI.skin = Resources.Load("GUISkin") as GUISkin;
	// Content height is Image.Length rows of 50, or of the button height when that is taller, so
	// an empty Image array yields no rows and nothing to scroll.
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
	    // Each click replaces the stored name rather than appending to it, so only the last chosen
	    // texture is applied.
	    if(GUI.Button(new Rect(0, Mathf.Max(50, Screen.height/one)*i,Screen.width/5 ,Screen.height/one), texture.name)) textFieldString = texture.name;
		}
	GUI.EndScrollView();
	}
}
