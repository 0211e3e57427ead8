using System;
using UnityEngine;

[Serializable]
public class bs : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Alpha drops by the frame time each frame, so the object fades out step by step over a
		// second.
		float alpha = renderer.material.color.a - Time.deltaTime;
		Color color = renderer.material.color;
		color.a = alpha;
		renderer.material.color = color;
	}
}
