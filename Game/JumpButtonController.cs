/*
 * Drives a touch jump button: a press dims it, plays the tagged player's audio source and, when
 * jumpEnabled is set, sets jum on the player's FirstPersonControl.
 */
using UnityEngine;

public class JumpButtonController : MonoBehaviour
{
  public GUITexture jumpButton;
  public bool jumpEnabled = false;

  void Start()
  {
    // The idle alpha is 0.5, and a press lowers it to 0.1.
    Color tmp = jumpButton.color;
    tmp.a = 0.5f;
    jumpButton.color = tmp;
  }

  void Update()
  {
    GameObject player = GameObject.FindGameObjectWithTag ("Player");
    int touchCount = Input.touchCount;
    for(int i = 0; i<touchCount; i++) {
      UnityEngine.Touch touch = Input.GetTouch(i);
      Color tmp;
      if(touch.phase == TouchPhase.Began && jumpButton.HitTest(touch.position)) {
        if (jumpEnabled)
          player.GetComponent<FirstPersonControl>().jum = true;
        tmp = jumpButton.color;
        tmp.a = 0.1f;
        jumpButton.color = tmp;
        player.audio.Play();
      }
      // Any ending touch clears jum and restores the idle alpha, even one that is not on the
      // button.
      if(touch.phase == TouchPhase.Ended) {
        if (jumpEnabled)
          player.GetComponent<FirstPersonControl>().jum = false;
        tmp = jumpButton.color;
        tmp.a = 0.5f;
        jumpButton.color = tmp;
      }
    }
  }
}
