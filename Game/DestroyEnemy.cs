/*
 * Destroys its GameObject after a whole-number delay of 3 to 7 seconds, since integer Random.Range
 * excludes 8.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DestroyEnemy : MonoBehaviour {
    
    public virtual void Start ()  {
        StartCoroutine(DestroyAfterDelay());
    }
    
    public virtual IEnumerator DestroyAfterDelay ()  {
        yield return new WaitForSeconds(Random.Range(3, 8));
        Destroy(gameObject);
    }
}
