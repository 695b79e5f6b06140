/*
 * Sets Time.timeScale back to 1 when released, which resumes anything driven by scaled time.
 */
using System;
using UnityEngine;

[Serializable]
public class play_btn : MonoBehaviour
{
	public play_btn()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseUp()
	{
		Time.timeScale = 1;
	}

	public virtual void Main()
	{
	}
}
