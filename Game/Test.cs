/*
 * Sways this object's local position opposite to mouse movement, easing it toward the position it
 * had at start.
 */
using UnityEngine;

public class Test : MonoBehaviour
{
  public float amount = 0.02f;
  public float maxAmount = 0.03f;
  public float smooth = 3;

  private Vector3 def;

  public float factorX;

  void Start()
  {
    def = transform.localPosition;
  }

  void Update()
  {
    factorX = -Input.GetAxis("Mouse X") * amount;
    float factorY = -Input.GetAxis("Mouse Y") * amount;
    // For example, a Mouse X of 2 gives -0.04, which is clamped to -0.03. With smooth 3 at 60 fps,
    // Lerp closes about 5% of the gap each frame.
    if(factorX > maxAmount) factorX = maxAmount;
    if(factorX < -maxAmount) factorX = -maxAmount;

    if(factorY > maxAmount) factorY = maxAmount;
    if(factorY < -maxAmount) factorY = -maxAmount;

    Vector3 final = new Vector3(def.x + factorX, def.y + factorY, def.z);
    transform.localPosition = Vector3.Lerp(transform.localPosition, final, Time.deltaTime * smooth);
  }
}
