using UnityEngine;
using System.Collections;

[System.Serializable]
public class SpawnEnemy : MonoBehaviour {
    
    public GameObject[] enem;
    public string enemyname;
    
    public virtual void Start ()  {
        StartCoroutine(Span());
    }
    
    public virtual void Update ()  {
        // Tagged enemies are rescanned every frame.
        enem = GameObject.FindGameObjectsWithTag("Enemy");
        foreach (GameObject enemy in enem) {
            if (enemy.gameObject == null)
                {
                    StartCoroutine(Span());
                }
        }
    }
    
    public virtual IEnumerator Span ()  {
        // Waits 2 or 3 whole seconds, because the integer maximum is excluded.
        yield return new WaitForSeconds(Random.Range(2, 4));
        // enemyname must name an asset under a Resources folder, or Load returns null.
        Object.Instantiate(Resources.Load(enemyname), transform.position, Quaternion.identity);
    }
}
