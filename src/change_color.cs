/*
 * Flashes bg_obj whenever the static att_Switch is on. Its alpha rises by 0.04 per frame while
 * GameTimer.stopTime is held true. Once alpha passes 0.85 the switch turns off, stopTime is
 * cleared and alpha returns to 0 after 0.6 s.
 */
using System;
using UnityEngine;

[Serializable]
public class change_color : MonoBehaviour
{
	public GameObject bg_obj;

	[NonSerialized]
	public static bool att_Switch;

	public GameObject diff_obj;

	public GameTimer diff_script;

	public change_color()
	{
	}

	public virtual void Start()
	{
		this.diff_obj = GameObject.Find("Main Camera");
		this.diff_script = (GameTimer) this.diff_obj.GetComponent(typeof(GameTimer));
		// Start clears alpha right away, so the flash always begins from fully transparent.
		this.reset();
	}

	public virtual void Update()
	{
		// If alpha is already at 0.85 or more when att_Switch turns on, nothing runs and
		// att_Switch stays on.
		if (((SpriteRenderer) this.bg_obj.GetComponent(typeof(SpriteRenderer))).color.a < 0.85F)
		{
			if (change_color.att_Switch)
			{
				// From 0, about 22 frames pass before alpha exceeds 0.85 (22 × 0.04 = 0.88).
				float alpha = ((SpriteRenderer) this.bg_obj.GetComponent(typeof(SpriteRenderer))).color.a + 0.04F;
				Color color = ((SpriteRenderer) this.bg_obj.GetComponent(typeof(SpriteRenderer))).color;
				color.a = alpha;
				((SpriteRenderer) this.bg_obj.GetComponent(typeof(SpriteRenderer))).color = color;
				this.diff_script.stopTime = true;
				if (((SpriteRenderer) this.bg_obj.GetComponent(typeof(SpriteRenderer))).color.a > 0.85F)
				{
					change_color.att_Switch = false;
					this.diff_script.stopTime = false;
					// The 0.6 s delay keeps the flash visible before reset drops alpha to 0.
					this.Invoke("reset", 0.6F);
				}
			}
		}
	}

	public virtual void reset()
	{
		// Only the alpha is changed; the sprite's RGB tint is kept.
		Color color = ((SpriteRenderer) this.bg_obj.GetComponent(typeof(SpriteRenderer))).color;
		color.a = 0;
		((SpriteRenderer) this.bg_obj.GetComponent(typeof(SpriteRenderer))).color = color;
	}

	public virtual void Main()
	{
	}
}
