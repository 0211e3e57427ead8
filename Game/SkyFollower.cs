/*
 * Keeps this object at the player's position on every physics step.
 */
using UnityEngine;

public class SkyFollower : MonoBehaviour
{
  public Transform player;

  void  Start  (){}

  void FixedUpdate () {
    transform.position = player.position;
  }
}
