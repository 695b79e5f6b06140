/*
 * Turns UI off when the object is released. If startF is set, it also turns UI off at Start.
 */
using System;
using UnityEngine;

[Serializable]
public class hide_UI : MonoBehaviour
{
	public GameObject UI;

	public bool startF;

	public hide_UI()
	{
	}

	public virtual void Start()
	{
		if (this.startF)
		{
			this.UI.SetActive(false);
		}
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseUp()
	{
		this.UI.SetActive(false);
	}

	public virtual void Main()
	{
	}
}
