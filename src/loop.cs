/*
 * Scrolls the object up by 0.02 each physics step. Once it rises above y = 12, it jumps to 12
 * units below target, so two pieces can take turns in a loop.
 */
using System;
using UnityEngine;

[Serializable]
public class loop : MonoBehaviour
{
	public GameObject target;

	public loop()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void FixedUpdate()
	{
		// With the default 0.02 s fixed step this is 1 unit per second.
		float y = this.gameObject.transform.position.y + 0.02F;
		Vector3 position = this.gameObject.transform.position;
		position.y = y;
		this.gameObject.transform.position = position;
		if (this.gameObject.transform.position.y > 12)
		{
			// For example, if target is at y = 5, the object moves to y = -7.
			float y2 = this.target.transform.position.y - 12;
			Vector3 position2 = this.gameObject.transform.position;
			position2.y = y2;
			this.gameObject.transform.position = position2;
		}
	}

	public virtual void Main()
	{
	}
}
