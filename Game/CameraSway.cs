/*
 * Offsets the object from its starting local position, opposite to the joystick and scaled by
 * amount. Each axis is clamped to plus or minus maxAmount, and the object eases toward that point
 * every frame at rate smooth.
 */
using UnityEngine;

[System.Serializable]
public class CameraSway : MonoBehaviour
{
public float amount = 0.02f;
public float maxAmount = 0.03f;
public float smooth = 3.0f;
public Joystick moveTouchPad;

private Vector3 def;

public virtual void Start (){
def = transform.localPosition;
}

public virtual void Update (){

float moveX = -moveTouchPad.position.x*amount;
float moveY = -moveTouchPad.position.y*amount;

if(! (moveX<=maxAmount)) moveX = maxAmount;
if(! (moveX>=-maxAmount)) moveX = -maxAmount;
if(! (moveY<=maxAmount)) moveY = maxAmount;
if(! (moveY>=-maxAmount)) moveY = -maxAmount;

Vector3 back = new Vector3(def.x+moveX,def.y+moveY,def.z);
transform.localPosition = Vector3.Lerp(transform.localPosition,back,Time.deltaTime*smooth);
}
}
