/*
 * Pushes any object tagged "Cask" that touches this attack collider. The push size is chosen by
 * this object's name.
 */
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
		if (hit.gameObject.tag == "Cask")
		{
			// The facing comes from the Player's x scale cast to int. Scale 1 pushes with x = -10
			// and scale -1 with x = +10; a scale of 0.5 truncates to 0, giving no sideways push.
			int facing = (int) this.Player.transform.localScale.x;
			// Upward force is 150 for att_A, 10 for att_B and 50 for att_S. Any other name pushes
			// nothing.
			if (this.gameObject.name == "att_A")
			{
				hit.gameObject.rigidbody2D.AddForce(new Vector2(10 * -facing, 150));
			}
			if (this.gameObject.name == "att_B")
			{
				hit.gameObject.rigidbody2D.AddForce(new Vector2(10 * -facing, 10));
			}
			if (this.gameObject.name == "att_S")
			{
				hit.gameObject.rigidbody2D.AddForce(new Vector2(10 * -facing, 50));
			}
		}
	}

	public virtual void Main()
	{
	}
}
