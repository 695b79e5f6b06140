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
		if (this.transform.position.y < -1.325F)
		{
			this.rigidbody2D.isKinematic = true;
		}
	}

	public virtual void OnTriggerEnter2D(Collider2D hit)
	{
		if (hit.gameObject.tag == "Player")
		{
			// Only a coin that has landed and is kinematic can be collected. A coin still in the
			// air passes through the player.
			if (this.rigidbody2D.isKinematic)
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
