/*
 * Moves any collider tagged Player or Car to the spawn position when it enters this trigger.
 */
using UnityEngine;

public class Zone : MonoBehaviour
{
  public Transform spawn;

  void  Start  (){}

  void  OnTriggerEnter  ( Collider other ){
    if (other.tag == "Player" || other.tag == "Car")
      other.transform.position = spawn.transform.position;
  }
}
