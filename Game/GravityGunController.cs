/*
 * Lets the player grab an object tagged Object or Car under the screen centre, hold it floating
 * ahead of the main camera, turn it, and throw it along the camera's forward direction. On Android
 * a grab comes from the key touch button, on Windows from Fire1. Pressing it again while holding
 * drops the object with throwForce, while the Shoot button or Fire2 throws it with throwForce1.
 * Grabbing and releasing set GunActive on GunSwitchObject's Smenagun to 1 and 0, which dims its
 * switch button and blocks weapon switching while something is held.
 */
using UnityEngine;

public class GravityGunController : MonoBehaviour
{

    /// <summary>
    /// Distance in front of the camera at which a held object floats; a grab sets it to 3 for
    /// Object and 5 for Car.
    /// </summary>
    public float pointDistance = 3.0f;

    public GameObject gun;
    public Camera camera1;
    public float pullSpeed = 8.0f;
    /// <summary>
    /// throwForce is the release speed for a second press of the grab key or Fire1, throwForce1 the
    /// speed for the Shoot button or Fire2; either becomes the velocity along the camera's forward,
    /// e.g. 40 units per second.
    /// </summary>
    public float throwForce = 40.0f;
    public float throwForce1 = 40.0f;
    public LineRenderer lineRenderer;

    public GUITexture Shoot;
    public GameObject shoot_obj;
    /// <summary>
    /// True from a grab until a release or throw; it gates the Fire2 and Shoot-button throws and,
    /// off Android, whether the Shoot button is shown.
    /// </summary>
    public bool shoot_bool = false;
    public Joystick moveTouchPad; 
    public GameObject jostic1;   
    public GUITexture key; 
    public GUITexture GunSwitchObject;
	public float TextFieldX;
	public float TextField2X;
	public float TextField3X;
	public float FieldWidth;
	public float FieldY;
	public float FieldHeight;
	public float ButtonX;
	public string textFieldString = string.Empty;
    public string textFieldString2 = string.Empty;
	public string textFieldString3 = string.Empty;
	public bool guion = false;
	public Transform Trail;    
	bool mGrabbed = false; // added for object grab 
	bool mGrabbed1 = false; // added for object grab 
	public Transform heldObject;

	void Start() { 
     jostic1.active = false;
     lineRenderer.enabled = false; // added for object grab    
    }
   	
	void Update () {
		// if our held object gets destroyed while held, set the bools to false because it isn't held anymore
		if ( heldObject == null ) 
			 mGrabbed = shoot_bool = false;
		// Looked up again every frame; its GunActive is the lock shared with Smenagun.
		Smenagun gunSwitch = (Smenagun)GunSwitchObject.GetComponent("Smenagun");
		if( mGrabbed && heldObject != null )
		{
				// TransformPoint turns a point pointDistance along the camera's local forward into
				// world space, so the target follows every turn of the camera.
				Vector3 forwardOfCamera = Camera.main.transform.TransformPoint(Vector3.forward * pointDistance); 
				// Lerp with factor Time.deltaTime * pullSpeed eases the object in: at 60 frames
				// per second 8/60 is about 0.13, so each frame closes about 13% of the remaining
				// gap.
				heldObject.position = Vector3.Lerp(heldObject.position, forwardOfCamera, Time.deltaTime * pullSpeed); // move the held object forward the distance of pointDistance away from player
				Trail.position = forwardOfCamera;
			// Rotation is applied per frame in world space, so the turn rate depends on both stick
			// deflection and frame rate; the stick's y turns about world X and its negated x about
			// world Y.
			if(Application.platform == RuntimePlatform.Android)
            heldObject.transform.Rotate(moveTouchPad.position.y,-moveTouchPad.position.x,0,Space.World);
			if(Application.platform == RuntimePlatform.WindowsPlayer)
            heldObject.transform.Rotate(Input.GetAxis("H"), Input.GetAxis("V"), 0, Space.World);
		}
		//------------------// Desctop управление 
		if( shoot_bool )
		{
			if(Application.platform == RuntimePlatform.WindowsPlayer)
			{
			     if(Input.GetButtonDown("Fire2"))
				{
	             mGrabbed = false;
                 gun.animation.Play("gravitygun_anim_2");
                 guion = false;
				 gunSwitch.GunActive = 0;
	             lineRenderer.enabled = false;
				 shoot_bool = false;
				                 
                 // Gravity is turned back on so the thrown object arcs down instead of keeping the
                 // floating state set on grab.
                 heldObject.rigidbody.useGravity = true;
                 heldObject.rigidbody.velocity = Camera.main.transform.forward * throwForce1;
                
		        }
			}
		}	
		//------------------// Android Shoot
		  if(Application.platform == RuntimePlatform.Android)
		  {
              // On Android the Shoot button stays visible whether or not something is held; on
              // other platforms the else branch hides it whenever shoot_bool is false.
              shoot_obj.active =  true;
              int count = Input.touchCount;
 	          for (int i = 0; i < count; i++)
              { 
              UnityEngine.Touch touch = Input.GetTouch (i);
              // Every touch is checked, so the shoot button works while another finger is on the
              // joystick, and only while something is held. A press dims the button to alpha 0.1.
              // Any ending touch, not only this one, restores alpha 0.5.
              if (touch.phase == TouchPhase.Began && Shoot.HitTest(touch.position ) && shoot_bool)
			  {
		      float alfa = 0.1f;
			  Color Col = Shoot.color; 
			  Col.a = alfa;	
			  Shoot.color = Col;
			   mGrabbed = false;
			   jostic1.active = false;
               gun.animation.Play("gravitygun_anim_2");
                 guion = false;
				 gunSwitch.GunActive = 0;
	             lineRenderer.enabled = false;
				 shoot_bool = false;
				  heldObject.rigidbody.useGravity = true;
                 heldObject.rigidbody.velocity = Camera.main.transform.forward * throwForce1;
             
			  }
			 
			   if (touch.phase == TouchPhase.Ended) 
			  {
			  float alfa = 0.5f;
			  Color Col = Shoot.color; 
			  Col.a = alfa;	
			  Shoot.color = Col;

			  }
		
			}
		  }
		else	 
		{
		if(shoot_bool == false){
		shoot_obj.active =  false;
		}
		}	
		if(Application.platform == RuntimePlatform.Android)
			{
              // Only the first touch is tested against the grab key, unlike the shoot loop above,
              // which checks every touch.
              if(Input.touchCount > 0)
               {	 	
    		   UnityEngine.Touch touch = Input.touches[0];
              
			   if(touch.phase == TouchPhase.Began && key.HitTest(touch.position ))          
                   {
				   
                     // Поднятие обьелта наверху  
	                    if(mGrabbed == false){
	                              // Viewport point (0.5, 0.5) is the screen centre, so the ray
	                              // runs from camera1 through the crosshair; a hit with neither
	                              // tag only prints its name.
	                              Ray ray = camera1.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0));
	                              RaycastHit hit = new RaycastHit();
	                             if (Physics.Raycast(ray, out hit)){
		                            print(hit.transform.name);
									// An Object is held 3 units away and plays the gun animation;
									// a Car is held 5 units away without it. Both turn off gravity
									// so the object does not fall while drawn toward the camera.
									if(hit.transform.gameObject.tag == "Object"){
						            gun.animation.Play("gravitygun_anim_2");
									pointDistance = 3;
						            heldObject = hit.transform;
						            mGrabbed = true;
						            mGrabbed1 = true;
									jostic1.active = true;
									guion = false;
									gunSwitch.GunActive = 1;
									shoot_bool = true;
									lineRenderer.enabled = true;
									heldObject.rigidbody.useGravity = false;
									
									}
									if(hit.transform.gameObject.tag == "Car"){
									pointDistance = 5;
						            heldObject = hit.transform;
						            mGrabbed = true;
						            mGrabbed1 = true;
									jostic1.active = true;
									guion = false;
									gunSwitch.GunActive = 1;
									shoot_bool = true;
									lineRenderer.enabled = true;
									heldObject.rigidbody.useGravity = false;
									}
						         }
						         }

						    else
							{
						         // Release through the key reuses the throw path with throwForce
						         // instead of throwForce1, so the object still leaves at speed
						         // rather than just dropping.
						         mGrabbed = false;
						         jostic1.active = false;
				                 gun.animation.Play("gravitygun_anim_2");
                                 guion = false;
				                 gunSwitch.GunActive = 0;
				                 shoot_bool = false;
	                             lineRenderer.enabled = false;
                                 heldObject.rigidbody.useGravity = true;
                                 heldObject.rigidbody.velocity = Camera.main.transform.forward * throwForce;
						    }
						}
				 }  
			            }
						
		//------------------// Desctop PC Подбор обьекта
		if(Application.platform == RuntimePlatform.WindowsPlayer && Input.GetButtonDown("Fire1"))
			{
						
                     // Поднятие обьелта наверху  
	                    if(mGrabbed == false){
	                              // Fire1 does what the key does on Android, with the same tag
	                              // rules, without the joystick toggling.
	                              Ray ray = camera1.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0));
	                              RaycastHit hit = new RaycastHit();
	                             if (Physics.Raycast(ray, out hit)){
		                            print(hit.transform.name);
									if(hit.transform.gameObject.tag == "Object"){
						            gun.animation.Play("gravitygun_anim_2");
									pointDistance = 3;
						            heldObject = hit.transform;
						            mGrabbed = true;
						            mGrabbed1 = true;
									guion = false;
									gunSwitch.GunActive = 1;
									shoot_bool = true;
									lineRenderer.enabled = true;
									heldObject.rigidbody.useGravity = false;
									
									}
									if(hit.transform.gameObject.tag == "Car"){
									pointDistance = 5;
						            heldObject = hit.transform;
						            mGrabbed = true;
						            mGrabbed1 = true;
									guion = false;
									gunSwitch.GunActive = 1;
									shoot_bool = true;
									lineRenderer.enabled = true;
									heldObject.rigidbody.useGravity = false;
									}
						         }
						         }

						    else
							{
						         mGrabbed = false;
						         jostic1.active = false;
				                 gun.animation.Play("gravitygun_anim_2");
                                 guion = false;
				                 gunSwitch.GunActive = 0;
				                 shoot_bool = false;
	                             lineRenderer.enabled = false;
                                 heldObject.rigidbody.useGravity = true;
                                 heldObject.rigidbody.velocity = Camera.main.transform.forward * throwForce;
						    }
						
				 }  
			           
		
		}		
	
    /// <summary>
    /// Each rectangle divides Screen.height for x and width and Screen.width for y and height, e.g.
    /// a height of 720 and TextFieldX of 4 put the first field at x 180.
    /// </summary>
    void OnGUI() {
        if(guion)
    {													
        textFieldString = GUI.TextField(new Rect (Screen.height/ TextFieldX, Screen.width/ FieldY, Screen.height/ FieldWidth, Screen.width/ FieldHeight),textFieldString);
        textFieldString2 = GUI.TextField(new Rect (Screen.height/ TextField2X, Screen.width/ FieldY, Screen.height/ FieldWidth, Screen.width/ FieldHeight),textFieldString2);
        textFieldString3 = GUI.TextField(new Rect (Screen.height/ TextField3X, Screen.width/ FieldY, Screen.height/ FieldWidth, Screen.width/ FieldHeight),textFieldString3);
		if (GUI.Button(new Rect(Screen.height/ ButtonX,  Screen.width/ FieldY, Screen.height/ FieldWidth, Screen.width/ FieldHeight), "Ok")) {
        // All three strings are parsed before any scale changes, so text that float.Parse rejects
        // throws before the object is touched.
        float x = float.Parse(textFieldString);
        float y = float.Parse(textFieldString2);
        float z = float.Parse(textFieldString3);
		// Each axis is written back in turn, leaving localScale equal to (x, y, z) from the
		// fields; this needs heldObject to be set.
		Vector3 scale = heldObject.transform.localScale;
		scale.x = x;
		heldObject.transform.localScale = scale;
		scale = heldObject.transform.localScale;
		scale.y = y;
		heldObject.transform.localScale = scale;
		scale = heldObject.transform.localScale;
		scale.z = z;
		heldObject.transform.localScale = scale;
	}
	}
	}
}
