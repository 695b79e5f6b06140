/*
 * A component with empty Start and Update; it adds no behaviour.
 */
using System;
using UnityEngine;

[Serializable]
public class coins_hit_player : MonoBehaviour
{
	public coins_hit_player()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
