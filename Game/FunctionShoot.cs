/*
 * Does nothing: Start and Update have empty bodies.
 */
using UnityEngine;
[System.Serializable]
public class FunctionShoot : MonoBehaviour {
	public void Start () {
	
	}
	
	public void Update () {
	
	}
}
