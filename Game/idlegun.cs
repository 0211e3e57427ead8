/*
 * Plays the HS10_velosity animation on footstepObject every audioStepLength seconds while the
 * CharacterController is grounded and moving faster than 0.3 units per second, checking again each
 * frame otherwise.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class idlegun : MonoBehaviour {
	
	public string drag;
	public float audioStepLength = 0.3f;
	public GameObject footstepObject;
	
	public virtual void Awake ()  {
		StartCoroutine(playsound());
	}
	
	public virtual IEnumerator playsound ()  {
		var controller = (CharacterController)GetComponent(typeof(CharacterController));
		while(true) {
			if (controller.isGrounded)
			{
				if (controller.velocity.magnitude > 0.3f)
				{
					footstepObject.animation.Play("HS10_velosity");
					// This wait spaces successive Play calls by audioStepLength.
					yield return new WaitForSeconds(audioStepLength);
					continue;
				}
			}
			yield return null;
		}
	}
}
