using UnityEngine;

// Этот скрипт меняет цвет прицела при наведении

[System.Serializable]
public class AimColor : MonoBehaviour 
{
	
public virtual void Start () 
{
		
		
}

public virtual void Update()
{
		
// The camera is looked up by tag every frame; without a MainCamera-tagged object this throws.
var cam = GameObject.FindGameObjectWithTag("MainCamera").camera;

		
// Ray through the centre of the view; if nothing is hit, the crosshair keeps its last colour, and
// any other tag shows the neutral aim.
var ray = cam.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0));
RaycastHit hit;
if (Physics.Raycast(ray, out hit))
	if (hit.transform.gameObject.tag == "Object") ShowObjectAim ();
	else if(hit.transform.gameObject.tag == "Enemy") ShowEnemyAim();
	else ShowNeutralAim();
	
}


public virtual void ShowObjectAim () 
{
transform.guiTexture.color = Color.green;
}

public virtual void ShowEnemyAim ()
{
		transform.guiTexture.color = Color.red;
}

public virtual void ShowNeutralAim ()
{
		transform.guiTexture.color = Color.white;
}

}
