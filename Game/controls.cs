/*
 * Turns touches into first-person movement for a CharacterController. A new touch in the lower
 * half and left third of the screen becomes the walk finger, which steers by its offset from where
 * it began. Another new touch right of that third becomes the camera finger, which turns the
 * camera and the body as it drags. Each finger is tracked by fingerId until it ends or is
 * cancelled.
 */
using UnityEngine;

[RequireComponent(typeof(CharacterController))]
public class controls : MonoBehaviour
{
  public Transform mcamera;
  public bool canmove = true;

  public GUITexture jumpButton;

  public bool cancameramove = true;
  public bool physicsenable = true;

  /// <summary>
  /// -1 means no finger is assigned.
  /// </summary>
  private int walkfinger = -1;
  private bool walk = false;
  private Vector2 startpos;
  private bool cameramoved = false;
  private int camfinger = -1;
  private float cy = 0;
  private float cx = 0;

  void  Update  (){
    CharacterController cc=(CharacterController)GetComponent(typeof(CharacterController));

    Vector3 velo = Vector3.zero;
    for (int i=0;i<Input.touchCount;i++){
      UnityEngine.Touch touch = Input.GetTouch(i);
      if (touch.phase == TouchPhase.Began){
        if (!walk)
          if (touch.position.y < Screen.height/2)
            if(touch.position.x < Screen.width/3 && canmove){
              walkfinger = touch.fingerId;
              walk=true;
              startpos = touch.position;
              // The continue stops a touch claimed for walking from also being taken as the camera
              // finger.
              continue;
            }
        if (!cameramoved)
          if (touch.position.x > Screen.width/3 && cancameramove) {
            camfinger=touch.fingerId;
            cameramoved=true;
          }
      }
      if(touch.phase == TouchPhase.Canceled || touch.phase == TouchPhase.Ended )
      {
        // The camera finger is checked first; the walk finger is released only when the ending
        // finger is not the camera finger.
        if (camfinger==touch.fingerId && cameramoved){
          camfinger=-1;
          cameramoved=false;
        } else if (walkfinger==touch.fingerId && walk){
          walkfinger=-1;
          walk=false;
          startpos=Vector2.zero;
        }
      }
      if (touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary) {
        // A finger on the jump button neither walks nor turns; the other touches are still read.
        if (jumpButton.HitTest(touch.position)) continue;
        if (touch.fingerId==camfinger && cameramoved && cancameramove) {
          Vector2 deltaPosition = touch.deltaPosition;
          float Ypos;
          float Xpos;
          // Half the pixel drag is used as degrees. Yaw cy builds up with no limit, while pitch cx
          // is clamped to -90..90 so the view cannot flip. Slerp by deltaTime times 5 for the
          // camera and 3 for the body eases toward the target instead of snapping to it.
          Ypos = deltaPosition.y/2;
          Xpos = deltaPosition.x/2;
          cy+=Xpos;
          cx=Mathf.Clamp (cx-Ypos,-90,90);
          Quaternion RotatorCam = Quaternion.Euler(cx,cy , 0);
          Quaternion RotatorPlayer = Quaternion.Euler(0, cy , 0);
          mcamera.transform.rotation = Quaternion.Slerp (mcamera.transform.rotation,RotatorCam , Time.deltaTime * 5.0f);
          transform.rotation = Quaternion.Slerp (transform.rotation,RotatorPlayer , Time.deltaTime * 3.0f);
        } else if (touch.fingerId==walkfinger && walk && canmove) {
          float posX = 0;
          float posY = 0;
          // In the air the drag is ignored, so velo stays zero.
          if (cc.isGrounded) {
            // For example, a drag 300 px to the right on a 1080 px tall screen gives 300/1080 =
            // 0.28. That is clamped to 0.1 and then multiplied by 20, giving 2 units per second
            // sideways in the player's local frame.
            posX = Mathf.Clamp((touch.position.x - startpos.x)/Screen.height,-0.1f,0.1f);
            posY = Mathf.Clamp((touch.position.y - startpos.y)/Screen.width,-0.1f,0.1f);
          }
          posX *= 20;
          posY *= 20;
          velo = new Vector3(posX,0,posY);
          velo = transform.TransformDirection(velo);
        }
      }
    }
    // SimpleMove takes speed per second and adds gravity; Move takes this frame's displacement
    // (speed times the frame time) with no gravity.
    if (physicsenable)
      cc.SimpleMove(velo);
    else
      cc.Move(velo * Time.deltaTime);
  }
}
