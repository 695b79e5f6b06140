/*
 * Opens Url with the platform's default handler when a click is released over this object's
 * collider.
 */
using System;
using UnityEngine;

[Serializable]
public class OpenURL : MonoBehaviour
{
	public string Url;

	public OpenURL()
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
		Application.OpenURL(this.Url);
	}

	public virtual void Main()
	{
	}
}
