/*
 * While on is true, writes xx, yy and zz into the red, green and blue of col's material colour
 * every frame and keeps its alpha; Car_color sets these fields.
 */
using UnityEngine;

[System.Serializable]
public class Sel_mat_car : MonoBehaviour
{
	 public bool on;
	 public float Scale	= 1;
	 public float	xx	= 1;
	 public float	yy	= 1;
	 public float	zz	= 1;
	 public GameObject col;
	 
	 void Start () {
	 
	 }

	void Update () {
 
	 if (on){
	Color color = col.renderer.material.color;
	color.r = xx;
	col.renderer.material.color = color;
	color = col.renderer.material.color;
	color.g = yy;
	col.renderer.material.color = color;
	color = col.renderer.material.color;
	color.b = zz;
	col.renderer.material.color = color;
	}	
	}
}
