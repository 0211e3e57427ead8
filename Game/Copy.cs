/*
 * Clones the object tagged "Object" at the main camera's screen centre when the first touch begins
 * on the ShotGui texture.
 */
using System;
using UnityEngine;

[Serializable]
public class Copy : MonoBehaviour
{
    public Transform spawn = null;
    public GameObject projectile = null;
    public void Start()
    {
    }

    public void Update()
    {
        // Both objects are looked up by tag every frame. A missing tag gives null and fails
        // here.
        GUITexture guiTexture = GameObject.FindGameObjectWithTag("ShotGui").guiTexture;
        Camera camera = GameObject.FindGameObjectWithTag("MainCamera").camera;
        if (Input.touchCount > 0)
        {
            UnityEngine.Touch touch = Input.touches[0];
            if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
            {
                Ray ray = camera.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0));
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit) && hit.transform.gameObject.tag == "Object")
                {
                    // projectile is overwritten with the hit object, so any value set in the
                    // inspector is replaced on the first copy.
                    projectile = hit.transform.gameObject;
                    // The clone appears at spawn's position with this component's rotation, not
                    // the original's.
                    Instantiate(projectile, spawn.transform.position, transform.rotation);
                }
            }
        }
    }
}
