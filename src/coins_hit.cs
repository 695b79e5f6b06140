using System;
using UnityEngine;

[Serializable]
public class coins_hit : MonoBehaviour
{
	public float power;

	public float time;

	public AudioClip coin_Sound;

	public coins_hit()
	{
	}

	public virtual void Start()
	{
		// One upward impulse is applied at spawn, scaled by power.
		this.rigidbody2D.AddForce(Vector3.up * this.power);
	}

	/// <summary>
	/// Below y = -1.325 the coin becomes kinematic, so it stops falling and rests at floor level.
	/// </summary>
	public virtual void FixedUpdate()
	{
		bool flag = this.transform.position.y >= -1.325F;
		if (!flag)
		{
			this.rigidbody2D.isKinematic = true;
		}
	}

	public virtual void OnTriggerEnter2D(Collider2D hit)
	{
		bool flag = true;
		bool flag2 = hit.gameObject.tag == "Player";
		if (flag2)
		{
			// Only a coin that has landed and is kinematic can be collected. A coin still in the
			// air passes through the player.
			bool flag3 = this.rigidbody2D.isKinematic == flag;
			if (flag3)
			{
				// The coin count goes up as soon as the coin is touched, once: its collider is turned
				// off while it waits for the delayed Destroy.
				UnityEngine.Object.Destroy(this.gameObject, this.time);
				this.collider2D.enabled = false;
				ShowGold.Gold_Num = ShowGold.Gold_Num + 1;
				AudioSource.PlayClipAtPoint(this.coin_Sound, new Vector3(0, 0, 0), 0.4F);
			}
		}
	}

	public virtual void Main()
	{
	}
}
