using UnityEngine;
using System.Collections;
/// <summary>
/// Spawns a projectile on each "Fire" notification, but only while tank.oncar is true.
/// </summary>
public class TankShoot : MonoBehaviour  {
	public Rigidbody projectile;
	public float initialSpeed = 20.0f;
	public float reloadTime;
	public int ammoCount = 20;
	public VehicleBehaviourScript tank;
   	public float fireRate = 0.05f;
	private float lastShot = -10.0f;
	
	public IEnumerator Fire () {
		if(tank.oncar){
        // A shot needs ammo and more than fireRate elapsed since lastShot + reloadTime.
        if(!(Time.time - fireRate <= reloadTime + lastShot) && ammoCount > 0)
		{  
        Rigidbody instantiatedProjectile = (Rigidbody)Instantiate( projectile, transform.position ,transform.rotation);
    
        instantiatedProjectile.velocity = transform.TransformDirection( new Vector3(0 , 0 , initialSpeed));
        lastShot = Time.time; // Set the time of our last shot.
		ammoCount -= 1;
		// Each shot lengthens the required gap by fireRate. After 4 shots at 0.05 it is 0.2 s
		// longer.
		reloadTime += fireRate;
       	// lastShot, ammoCount and reloadTime change before this one-second wait, so a Fire during
       	// it is already held to the rate and the ammo.
       	yield return new WaitForSeconds(1);
        Physics.IgnoreCollision(instantiatedProjectile.collider, transform.root.collider);

        }
		}

    }
	
	void Start () {
		//Register all of these methods with the NotificationCenter
		NotificationCenter.DefaultCenter().AddObserver(this, "Fire");
	}
}
