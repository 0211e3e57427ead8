/*
 * Fires a spread of shotCount raycast pellets from this transform toward where the main camera
 * looks, on Fire1 under Windows, pushing rigidbodies, spawning hit particles and sending
 * ApplyDamage to everything along each ray. One bullet from the clip is spent per spread. An empty
 * clip starts the Reload coroutine, which takes a clip and, for an empty clip, waits reloadTime
 * while GunActive on key1's Smenagun blocks weapon switching. OnGUI shows bullets and clips at the
 * top right.
 */
using UnityEngine;

using System;
using System.Collections;

public class Shotgun : MonoBehaviour
{
    public int shotCount = 8;
    private float shotSpread;
    public float range = 100.0f;
    public float fireRate = 0.05f;
    public float force = 10.0f;
    public float damage = 5.0f;
    public int bulletsPerClip = 15;
    public int clips = 20;
    public float reloadTime = 2.0f;
    public GUITexture key1;
    private GameObject mainCam;
    private ParticleEmitter hitParticles;

    //What sound will be played when we are reloading?
    public AudioClip reloadSound;

    public Renderer muzzleFlash;

    private int bulletsLeft = 0;
    private float nextFireTime = 0.0f;
    private int m_LastFrameShot = -1;
    private bool reloading;

    void Start()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "Fire");
        NotificationCenter.DefaultCenter().AddObserver(this, "Reload");
        mainCam = GameObject.FindWithTag("MainCamera");
        hitParticles = (ParticleEmitter)GetComponentInChildren(typeof(ParticleEmitter));
        if (hitParticles)
            hitParticles.emit = false;
        bulletsLeft = bulletsPerClip;
    }

    void Update()
    {
        if (Input.GetButtonDown("Fire1") && Application.platform == RuntimePlatform.WindowsPlayer)
            Fire();
    }

    public virtual void Fire()
    {
        if (bulletsLeft == 0)
            return;

        // Keep firing until we used up the fire time
        if (!(Time.time - fireRate <= nextFireTime))
            nextFireTime = Time.time - Time.deltaTime;

        // Each pellet pushes nextFireTime on by fireRate, so with 8 pellets and 0.05 a spread
        // moves it 0.4 s ahead; later calls fire nothing until Time.time passes it, giving about
        // one spread per 0.4 s.
        while (nextFireTime < Time.time && bulletsLeft != 0)
        {
            for (int i = 0; i < shotCount; i++)
            {
                FireOneBullet();
                nextFireTime += fireRate;
            }
            bulletsLeft--;
        }

        m_LastFrameShot = Time.frameCount;
        enabled = true;

        if (bulletsLeft == 0)
        {
            if (clips == 0)
                return;
            StartCoroutine(Reload());
        }

    }

    public virtual void FireOneBullet()
    {
        // The mask hits every layer except layer 8.
        int mask = 1 << 8;
        mask = ~mask;
        RaycastHit[] hits = null;
        Vector3 rot = SprayDirection();
        hits = Physics.RaycastAll(transform.position, rot, range, mask);
        // RaycastAll does not stop at the first collider and gives no distance order, so hits are
        // sorted nearest first before effects are applied.
        Array.Sort(hits, Comparison);

        animation.Play("Fire");
        audio.Play();

        for (int i = 0; i < hits.Length; i++)
        {
            RaycastHit hit = hits[i];
            if (hit.rigidbody)
                hit.rigidbody.AddForceAtPosition(force * rot, hit.point);
            if (hitParticles)
            {
                ParticleEmitter ep = (ParticleEmitter)Instantiate(hitParticles, hit.point, Quaternion.FromToRotation(Vector3.up, hit.normal));
                ep.Emit();
                ((ParticleAnimator)ep.GetComponent(typeof(ParticleAnimator))).autodestruct = true;
            }

            hit.collider.SendMessageUpwards("ApplyDamage", damage, SendMessageOptions.DontRequireReceiver);
        }
    }

    public virtual int Comparison(RaycastHit x, RaycastHit y)
    {
        float xdist = x.distance;
        float ydist = y.distance;
        return xdist.CompareTo(ydist);
    }

    public virtual Vector3 SprayDirection()
    {
        // Offsets x and y each fall in [-0.05, 0.05] against z 1, a cone of about 2.9 degrees off
        // the camera's forward.
        float x = (1 - 2 * UnityEngine.Random.value) * 0.05f;
        float y = (1 - 2 * UnityEngine.Random.value) * 0.05f;
        float z = 1f;

        return mainCam.transform.TransformDirection(new Vector3(x, y, z));
    }

    public virtual IEnumerator Reload()
    {
        // GunActive 1 blocks weapon switching in Smenagun until the reload ends, after the wait
        // when the clip was empty.
        Smenagun gunSwitch = (Smenagun)key1.GetComponent("Smenagun");
        gunSwitch.GunActive = 1;
        animation.Play("reload");
        Debug.Log("We are reloading.");
        // The wait and sound happen only for an empty clip; a Reload with bullets left refills at
        // once, replacing what remained.
        if (bulletsLeft == 0)
        {
            audio.PlayOneShot(reloadSound);
            yield return new WaitForSeconds(reloadTime);
        }
        gunSwitch.GunActive = 0;

        // With no clips left the lock is still released but bulletsLeft stays as it was.
        if (clips > 0)
        {
            clips--;
            bulletsLeft = bulletsPerClip;
        }
    }


    //Draw our GUI
    void OnGUI()
    {
        GUI.skin = Resources.Load("GUISkin") as GUISkin;
        GUI.Box(new Rect(Screen.width - 100, 0, 100, 50), String.Empty);
        GUI.Label(new Rect(Screen.width - 80, 15, 100, 30), bulletsLeft.ToString());
        GUI.Label(new Rect(Screen.width - 58, 15, 100, 30), "/");
        GUI.Label(new Rect(Screen.width - 45, 15, 100, 30), clips.ToString());
    }
}
