/*
 * Plays a random clip from walkSounds every audioStepLength seconds while the CharacterController
 * is grounded and moving faster than 0.3 units per second.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class WalkSoundPlayer : MonoBehaviour {
	
	public float audioStepLength = 0.3f;
	public AudioClip[] walkSounds;
	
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
					// Integer Random.Range excludes walkSounds.Length, so the index runs from 0 to
					// Length minus one.
					audio.clip = walkSounds[Random.Range(0, walkSounds.Length)];
					audio.Play();
					yield return new WaitForSeconds(audioStepLength);
					continue;
				}
			}
			// When not walking, the check repeats next frame.
			yield return null;
		}
	}
}
