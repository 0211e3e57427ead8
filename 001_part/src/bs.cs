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
		// Alpha is minus the frame time and is set anew each frame, so it never fades step by
		// step.
		float alpha = Time.deltaTime * -1f;
		Color color = renderer.material.color;
		color.a = alpha;
		renderer.material.color = color;
	}
}
