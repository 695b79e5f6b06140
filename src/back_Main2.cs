/*
 * A component with empty Start and Update and no behaviour of its own.
 */
using System;
using UnityEngine;

[Serializable]
public class back_Main2 : MonoBehaviour
{
	public back_Main2()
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
