/*
 * Deletes the object tagged "Object" under the main camera's screen centre when the first touch
 * begins on knopka.
 */
using System;
using UnityEngine;

[Serializable]
public class Destro : MonoBehaviour
{
    public GUITexture knopka;
    public void Start()
    {
    }

    public void Update()
    {
        Camera camera = GameObject.FindGameObjectWithTag("MainCamera").camera;
        if (Input.touchCount > 0)
        {
            UnityEngine.Touch touch = Input.touches[0];
            // Only the Began phase counts, so one tap removes at most one object, however long the
            // finger stays down.
            if (touch.phase == TouchPhase.Began && knopka.HitTest(touch.position))
            {
                Ray ray = camera.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0));
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit) && hit.transform.gameObject.tag == "Object")
                {
                    Destroy(hit.transform.gameObject);
                }
            }
        }
    }
}
