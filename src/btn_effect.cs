/*
 * Gives a press feedback: on press the object shrinks to 0.85 and plays btn_Sound at the world
 * origin if one is set.
 */
using System;
using UnityEngine;

[Serializable]
public class btn_effect : MonoBehaviour
{
	public AudioClip btn_Sound;

	public btn_effect()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseDown()
	{
		if (this.btn_Sound != null)
		{
			AudioSource.PlayClipAtPoint(this.btn_Sound, new Vector3(0, 0, 0));
		}
		this.transform.localScale = new Vector3(0.85F, 0.85F, 0.85F);
	}

	public virtual void OnMouseUp()
	{
		// The release sets the scale to exactly 1, not back to whatever scale the object had
		// before it was pressed.
		this.transform.localScale = new Vector3(1, 1, 1);
	}

	public virtual void Main()
	{
	}
}
