using UnityEngine;


/// <summary>
/// Applies one of two physic materials to this object's collider, chosen by qwer, which
/// Physics_material sets.
/// </summary>
public class Material_save_ph : MonoBehaviour 
{

		public int qwer ;
	
						public PhysicMaterial myMaterial1; 
						public PhysicMaterial myMaterial2;


		// Use this for initialization
		public virtual void Start () 
		{
								myMaterial1 = (PhysicMaterial)Resources.Load ("Bouncy"); 
		}
		
		// Update is called once per frame
		public virtual void Update () 
		{
						// Reassigned every frame while qwer is 1 or 2; any other value leaves the
						// collider material untouched.
						if (qwer == 1)		 transform.collider.material = myMaterial1;		
						if (qwer == 2)	 	 transform.collider.material = myMaterial2;
				
		}
		
}
