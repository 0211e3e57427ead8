/*
 * Every frame, sets its own object's active state from the shared static CarActive flag.
 */
using UnityEngine;

public class Sky_cars : MonoBehaviour
{
  public Transform player;
  public static bool CarActive;

  void  Start  (){
  }

  void  Update  (){
    if (!CarActive)
      gameObject.active = false;
    else if(CarActive)
      gameObject.active = true;
  }
}
