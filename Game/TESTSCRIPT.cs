/*
 * Moves its rigidbody 3 units per second along world x on each physics step.
 */
using UnityEngine;

public class TESTSCRIPT : MonoBehaviour
{
    private Vector3 speed = new Vector3(3,0,0);

    void FixedUpdate() {
        GetComponent<Rigidbody>().MovePosition(GetComponent<Rigidbody>().position + speed * Time.deltaTime);
    }
}
