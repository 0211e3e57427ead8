/*
 * exitt sends ApplyDamage with 500 to this object and its parents; no receiver is required.
 */
using UnityEngine;

public class menuexit : MonoBehaviour
{
  public void  exitt  (){
    gameObject.SendMessageUpwards ("ApplyDamage",500,SendMessageOptions.DontRequireReceiver);
  }

  void  Update  (){}
}
