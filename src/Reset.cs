/*
 * Writes 0 to the saved "sigin_F" key whenever this object starts.
 */
using System;
using UnityEngine;

[Serializable]
public class Reset : MonoBehaviour
{
	public Reset()
	{
	}

	public virtual void Start()
	{
		PlayerPrefs.SetInt("sigin_F", 0);
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
