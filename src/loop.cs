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

	/// <summary>
	/// Moves up 0.02 units each physics step. Past y = 12, it is placed 12 units below target so
	/// that the two pieces keep tiling.
	/// </summary>
	public virtual void FixedUpdate()
	{
		float num = this.gameObject.transform.position.y + 0.02F;
		Vector3 position = this.gameObject.transform.position;
		float num2;
		position.y = num2 = num;
		Vector3 vector;
		this.gameObject.transform.position = vector = position;
		bool flag = this.gameObject.transform.position.y <= (float) 12;
		if (!flag)
		{
			float num3 = this.target.transform.position.y - (float) 12;
			Vector3 position2 = this.gameObject.transform.position;
			float num4;
			position2.y = num4 = num3;
			Vector3 vector2;
			this.gameObject.transform.position = vector2 = position2;
		}
	}

	public virtual void Main()
	{
	}
}
