/*
 * When a touch begins on knopka, flips the isTriggers flag of the transform_obj on the tagged
 * "Object" under the centre of the main camera's view. transform_obj copies that flag to its
 * collider on its next Update, so each tap toggles whether the object acts as a trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class isTrigger : MonoBehaviour
{
	public GUITexture knopka;

	private Transform heldObject;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		Camera mainCamera = GameObject.FindGameObjectWithTag("MainCamera").camera;
		if (Input.touchCount <= 0)
		{
			return;
		}
		UnityEngine.Touch touch = Input.touches[0];
		if (touch.phase != TouchPhase.Began || !knopka.HitTest(touch.position))
		{
			return;
		}
		Ray ray = mainCamera.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0f));
		RaycastHit hit;
		if (Physics.Raycast(ray, out hit) && hit.transform.gameObject.tag == "Object")
		{
			heldObject = hit.transform;
			transform_obj target = (transform_obj)heldObject.GetComponent("transform_obj");
			if (target.isTriggers)
			{
				target.isTriggers = false;
			}
			else
			{
				target.isTriggers = true;
			}
		}
	}
}
