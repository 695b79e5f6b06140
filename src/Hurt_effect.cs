/*
 * Fades obj's sprite back in by adding 0.05 alpha each frame until alpha reaches 1.
 */
using System;
using UnityEngine;

[Serializable]
public class Hurt_effect : MonoBehaviour
{
	public GameObject obj;

	public Hurt_effect()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// From an alpha of 0.2 this takes about 16 frames, because 0.8 / 0.05 = 16.
		if (((SpriteRenderer) this.obj.GetComponent(typeof(SpriteRenderer))).color.a < 1F)
		{
			float alpha = ((SpriteRenderer) this.obj.GetComponent(typeof(SpriteRenderer))).color.a + 0.05F;
			Color color = ((SpriteRenderer) this.obj.GetComponent(typeof(SpriteRenderer))).color;
			color.a = alpha;
			((SpriteRenderer) this.obj.GetComponent(typeof(SpriteRenderer))).color = color;
		}
	}

	public virtual void Main()
	{
	}
}
