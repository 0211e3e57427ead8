/*
 * Keeps moving the object to random nearby points: each round waits 1 to 4 whole seconds, then
 * shifts x and z by up to 10 units each.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class RandomsPoint : MonoBehaviour {
    
    public virtual void Start ()  {
        StartCoroutine(RandomizePosition());
    }
    
    public virtual IEnumerator RandomizePosition ()  {
        yield return new WaitForSeconds(Random.Range(1, 5));
        Vector3 position = transform.position;
        position.x = position.x + Random.Range(-10f, 10f);
        position.z = position.z + Random.Range(-10f, 10f);
        transform.position = position;
        // Rans starts a new coroutine for the next round instead of looping.
        Rans();
    }
    
    public virtual void Rans ()  {
        StartCoroutine(RandomizePosition());
    }
}
