using UnityEngine;

public class TestingMinecraft : MonoBehaviour
{
	public GameObject block;
	public Material mat_blue;
	public Material mat_red;
	
	void Start ()
	{
		Screen.showCursor = false;
	}
	
	void Update ()
	{
		// Get a ray from the center of the screen
		Ray ray = Camera.mainCamera.ScreenPointToRay ( new Vector3 (
			Screen.width/2,
			Screen.height/2
		));
		RaycastHit hit;
		
		// Find out if that ray hit
		if (Physics.Raycast (ray, out hit, 5)) // 5 is the distance from the center of the camera
													//However many blocks away you want to edit
		{
			//Did we hit a block?
			if (hit.collider.tag =="Object")
			{
				//Was the left mouse button released?
				if (Input.GetMouseButtonUp (0))
				{
					
					Vector3 pos;
					
					pos = hit.collider.transform.position;
					// The face normal puts the new block against the clicked face, e.g. block at
					// (2,0,3) hit on top gives (2,1,3).
					pos += hit.normal;
					Instantiate (block, pos, Quaternion.identity);
				}
				else if (Input.GetMouseButtonUp (1))
				//or was the right mouse button released?
				{
					Object.DestroyObject (hit.collider.gameObject);
				}
			}
			else if (Physics.Raycast (ray, out hit, 5) && hit.collider.name =="Terrain" && Input.GetMouseButtonUp(0))
			{
				Vector3 pos;
				pos = hit.point;
				// Terrain clicks snap to height 0 and whole x and z, e.g. (3.6, 0.4, -1.2) gives
				// (4, 0, -1).
				pos.y = 0;
				pos.x = Mathf.Round (pos.x);
				pos.z = Mathf.Round (pos.z);
				Instantiate (block, pos, Quaternion.identity);
			}
		}
	}
	
	void OnGUI ()
	{
		if (Input.GetKey (KeyCode.M))
		{
			
		
		Screen.showCursor = true;
		GUILayout.BeginVertical ();
		GUILayout.Label (block.renderer.sharedMaterial.name + "");
		if (GUILayout.Button ("Blue"))
		{
			// This sets the prefab's shared material, so blocks placed afterwards use the chosen
			// colour.
			block.renderer.sharedMaterial = mat_blue;
		}
		if (GUILayout.Button ("Red"))
		{
			block.renderer.sharedMaterial = mat_red;
		}
		GUILayout.EndVertical ();
		}
		else
		{
		Screen.showCursor =false;
		}
	}
}
