/*
 * What happens on release depends on the loaded scene's build index. Index 1 quits the
 * application. Indices 2 and 4 destroy the BG_sound object and load "Main". Any other index does
 * nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class out_Game : MonoBehaviour
{
	public GameObject BG_sound;

	public out_Game()
	{
	}

	public virtual void Start()
	{
		// GameObject.Find only sees active objects, so BG_sound must be active when Start runs.
		this.BG_sound = GameObject.Find("BG_sound");
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseUp()
	{
		if (Application.loadedLevel == 1)
		{
			Application.Quit();
		}
		if (Application.loadedLevel == 2)
		{
			UnityEngine.Object.Destroy(this.BG_sound);
			Application.LoadLevel("Main");
		}
		if (Application.loadedLevel == 4)
		{
			UnityEngine.Object.Destroy(this.BG_sound);
			Application.LoadLevel("Main");
		}
	}

	public virtual void Main()
	{
	}
}
