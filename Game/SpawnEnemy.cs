using UnityEngine;
using System.Collections;

[System.Serializable]
public class SpawnEnemy : MonoBehaviour {
    
    public GameObject[] enem = new GameObject[0];
    public string enemyname;
    
    public virtual void Start ()  {
        StartCoroutine(Span());
    }
    
    public virtual void Update ()  {
        // Each enemy of the last scan that has since been destroyed brings a new one; then the
        // tagged enemies are rescanned.
        foreach (GameObject enemy in enem) {
            if (enemy == null)
                {
                    StartCoroutine(Span());
                }
        }
        enem = GameObject.FindGameObjectsWithTag("Enemy");
    }
    
    public virtual IEnumerator Span ()  {
        // Waits 2 or 3 whole seconds, because the integer maximum is excluded.
        yield return new WaitForSeconds(Random.Range(2, 4));
        // enemyname must name an asset under a Resources folder, or Load returns null.
        Object.Instantiate(Resources.Load(enemyname), transform.position, Quaternion.identity);
    }
}
