/*
 * Applies a texture picked from a scrolling list of Image names to the "Object"-tagged collider
 * under the screen centre when a touch begins on knopka. It does this by setting the name on that
 * object's Select_material and switching the component on. The pick stays in textFieldString, so
 * one choice can be applied to several objects in turn.
 */
using UnityEngine;


public class Wood : MonoBehaviour 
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
						// Button height is Screen.height/one in integer pixels: 1080 gives 67 and
						// 400 gives 44. A height of exactly 480 leaves the initial 9.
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

public virtual void  OnGUI ()
{
GUI.skin = Resources.Load("GUISkin") as GUISkin;
// The viewport is a quarter of the screen in each direction, and the content grows by max(50,
// button height) per entry; for example, 4 entries at 67 give 268.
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
