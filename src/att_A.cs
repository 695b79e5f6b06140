using System;
using UnityEngine;

[Serializable]
public class att_A : MonoBehaviour
{
	public GameObject Player;

	public att_A()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter2D(Collider2D hit)
	{
		bool flag = hit.gameObject.tag == "Cask";
		if (flag)
		{
			// The player's x scale gives the facing direction as ±1, and the force pushes against
			// that sign.
			int num = (int) this.Player.transform.localScale.x;
			// The object's name selects the vertical push: att_A uses 150, att_S uses 50 and att_B
			// uses 10. The horizontal force is always 10.
			bool flag2 = this.gameObject.name == "att_A";
			if (flag2)
			{
				hit.gameObject.rigidbody2D.AddForce(new Vector2((float) (10 * -num), (float) 150));
			}
			bool flag3 = this.gameObject.name == "att_B";
			if (flag3)
			{
				hit.gameObject.rigidbody2D.AddForce(new Vector2((float) (10 * -num), (float) 10));
			}
			bool flag4 = this.gameObject.name == "att_S";
			if (flag4)
			{
				hit.gameObject.rigidbody2D.AddForce(new Vector2((float) (10 * -num), (float) 50));
			}
		}
	}

	public virtual void Main()
	{
	}
}
