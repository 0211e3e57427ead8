/*
 * Hitscan rifle: it fires from the main camera's centre, pushes and damages what it hits, and
 * reloads from a stock of clips. Fire turns elapsed time into shots through FireOneShot. Each shot
 * records its frame and re-enables the component, so LateUpdate shows the flash and loops audio
 * only on frames that fired. Emptying a clip starts the Reload coroutine.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class AssaultRifle : MonoBehaviour
{
    public float range = 100;
    public float fireRate = 1.0f;
    public float force = 10;
    public float damage = 10;
    public int bulletsPerClip = 15;
    public int clips = 10;
    public Animation gunAnimation;
    public AnimationClip reload;
    public float reloadTime = 0.5f;
    
    private ParticleEmitter hitParticles;
    public Renderer muzzleFlash;
    public AudioClip audio_reload;

    int bulletsLeft;
    float nextFireTime;
    int m_LastFrameShot = -1;
    /// <summary>
    /// Awake inverts this mask, so the raycast in FireOneShot hits every layer except those whose
    /// bits are set here.
    /// </summary>
    int layerMask = 3328;

    public void Awake () {
        layerMask = ~layerMask;
    }

    public void Start () {
		NotificationCenter.DefaultCenter().AddObserver(this, "Fire");
		NotificationCenter.DefaultCenter().AddObserver(this, "Reload");
	    

        // The child emitter serves only as a template copied at each hit point; turning emit off
        // keeps it from emitting on its own.
        hitParticles = (ParticleEmitter)GetComponentInChildren(typeof(ParticleEmitter));

        if (hitParticles)
        {
            hitParticles.emit = false;
        }
        bulletsLeft = bulletsPerClip;
    }
  
    public void LateUpdate()
    {
  
        if (muzzleFlash)
        {
            if (m_LastFrameShot == Time.frameCount)
            {
                muzzleFlash.transform.localRotation = Quaternion.AngleAxis(Random.Range(0, 359), Vector3.forward);
                muzzleFlash.enabled = true;
                if (audio && !audio.isPlaying)
                {
                    audio.Play();
                    audio.loop = true;
                }
            } else {
                muzzleFlash.enabled = false;
                // Turning the component off stops LateUpdate until the next FireOneShot sets
                // enabled back to true.
                enabled = false;
                if (audio)
                    audio.loop = false;
            }
        }
    }
    
    public void Fire ()
    {
		if (bulletsLeft == 0)
			return;

		// If there is more than one bullet between the last and this frame
		// Reset the nextFireTime
		if (Time.time - fireRate > nextFireTime)
			nextFireTime = Time.time - Time.deltaTime;

		// Keep firing until we used up the fire time
		while(nextFireTime < Time.time && bulletsLeft != 0)
		{
	        // Example: fireRate 0.02, deltaTime 0.05, Time.time 10 after a pause. nextFireTime is
	        // reset to 9.95, and the loop fires at 9.95, 9.97 and 9.99, three shots this frame,
	        // ending at 10.01.
	        FireOneShot();
			nextFireTime += fireRate;
		}
    }
    
    public void FireOneShot ()
    {
	    audio.Play ();
	    gunAnimation.Play("Shoot");

        Vector3 direction = transform.TransformDirection(Vector3.forward);

        RaycastHit hit;

		Transform cameraTransform = Camera.main.transform;
        // The ray follows the main camera's forward axis, while the pushing force uses the rifle's
        // own forward direction.
        if (Physics.Raycast (cameraTransform.position, cameraTransform.forward, out hit, range, layerMask)) {
            if (hit.rigidbody)
                hit.rigidbody.AddForceAtPosition(force * direction, hit.point);

            if (hitParticles) {
                ParticleEmitter hitParticleEmitter = (ParticleEmitter)Instantiate(hitParticles, hit.point, Quaternion.FromToRotation(Vector3.up, hit.normal));

                hitParticleEmitter.transform.position = hit.point;
                hitParticleEmitter.transform.rotation = Quaternion.FromToRotation(Vector3.up, hit.normal);

                hitParticleEmitter.Emit();

                ((ParticleAnimator)hitParticleEmitter.GetComponent(typeof(ParticleAnimator))).autodestruct = true;
            }

            hit.collider.SendMessageUpwards("ApplyDamage", damage, SendMessageOptions.DontRequireReceiver);
        }

        bulletsLeft--;

        m_LastFrameShot = Time.frameCount;
        enabled = true;

        if (bulletsLeft == 0)
			StartCoroutine(Reload());
    }

	public IEnumerator Reload () {
		gunAnimation.Play("Reload");
        audio.PlayOneShot(audio_reload);
// Play reload wav 

		print("We are reloading.");
		// A clip is taken only after the reload clip's length plus reloadTime; with no clips left,
		// bulletsLeft stays 0 and Fire returns at once.
		yield return new WaitForSeconds(reload.length + reloadTime);

		if (clips > 0) {
			clips--;
			bulletsLeft = bulletsPerClip;
		}
	}
    
	public int GetBulletsLeft(){
	  return bulletsLeft;
	}
}
