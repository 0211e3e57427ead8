/*
 * Parents one aimed object under another. A touch that starts on knopka casts a ray through the
 * screen centre, and a hit on an "Object"-tagged object is passed to Ono or Ont according to cusa.
 */
using UnityEngine;

public class Parents : MonoBehaviour 
{
						public GUITexture knopka;
						public GameObject one;
						public GameObject two;
						public GameObject held;
						public int cusa;

		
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
						held = hit.transform.gameObject;
			
								// cusa steps through 0, 1, 2. Tap A stores one = A, tap B parents
								// B under A, and tap C resets 2 to 0 and then stores one = C.
								if(cusa==2)cusa = 0;
								if(cusa==0)Ono ();
								else if(cusa==1)Ont ();

								
				}
			}
					
		}
		}	



}

   public virtual void  Ono ()
	{
			 one = held;	
										cusa = 1;
	}
   public virtual void  Ont ()
	{
			 two = held;
									two.transform.parent = one.transform;
										cusa = 2;
	}

}
