/*
 * Only on the Windows web player, sets this GUITexture's pixel inset y to 999 once at start; on
 * other platforms the inset is left unchanged.
 */
using UnityEngine;

public class WebGame : MonoBehaviour
{
  void  Start  (){
    if (Application.platform == RuntimePlatform.WindowsWebPlayer) {
      Rect inset = GetComponent<GUITexture>().pixelInset;
      inset.y = 999;
      GetComponent<GUITexture>().pixelInset = inset;
    }
  }

  void  Update  (){}
}
