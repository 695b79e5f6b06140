/*
 * Moves the object left at moveSpeed units per second and schedules its destruction after `time`
 * seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class bullet_move : MonoBehaviour
{
	public float moveSpeed;

	public float time;

	public bullet_move()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		this.transform.Translate(Vector3.left * this.moveSpeed * Time.deltaTime);
		UnityEngine.Object.Destroy(this.gameObject, this.time);
	}

	public virtual void Main()
	{
	}
}
