/*
 * Picks a physics material for an aimed object. A touch that starts on knopka casts a ray through
 * the screen centre; on an "Object"-tagged hit, nomer is copied into that object's
 * Material_save_ph.qwer and the "Player" object's audio plays.
 */
using UnityEngine;


public class Physics_material : MonoBehaviour 
{

		/// <summary>
		/// Static, so every instance reads the same value. Material_save_ph assigns Bouncy when it
		/// is 1 and myMaterial2 when it is 2.
		/// </summary>
		[System.NonSerialized]
public static int nomer = 1;
					
						public GUITexture knopka;
	private Transform heldObject;
	// Use this for initialization
	public virtual void Start () {
		
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{
		Camera mainCamera = GameObject.FindGameObjectWithTag("MainCamera").camera;
		GameObject selectObject = GameObject.FindGameObjectWithTag("Player");
		
		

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
					heldObject = hit.transform;
					Material_save_ph materialSave = (Material_save_ph)heldObject.GetComponent("Material_save_ph");
														materialSave.qwer=nomer;	
													selectObject.audio.Play();
				}
			}
					
		}
		}	

		
	}
}
