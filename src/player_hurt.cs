/*
 * Runs when the player touches an object tagged "Cask". It fires the hurt animation and takes 13
 * HP. It also flashes the screen for 0.2 s and drops the character's alpha to 0.2. Walking is
 * switched off until resetScreenFlash turns it back on.
 */
using System;
using UnityEngine;

[Serializable]
public class player_hurt : MonoBehaviour
{
	public GameObject Control_obj;

	public Control_Move Control_script;

	public Animator ScreenFlash;

	public player_hurt()
	{
	}

	public virtual void Start()
	{
		this.Control_obj = GameObject.Find("Control_obj");
		this.Control_script = (Control_Move) this.Control_obj.GetComponent(typeof(Control_Move));
	}

	public virtual void OnTriggerEnter2D(Collider2D hit)
	{
		if (hit.gameObject.tag == "Cask")
		{
			this.Play_Hurt();
			Color color = ((SpriteRenderer) this.Control_script.Ch.GetComponent(typeof(SpriteRenderer))).color;
			color.a = 0.2F;
			((SpriteRenderer) this.Control_script.Ch.GetComponent(typeof(SpriteRenderer))).color = color;
			// Play_Hurt has already scheduled resetScreenFlash, which sets walkF back to true 0.2
			// s later.
			Control_walk.walkF = false;
		}
	}

	public virtual void Play_Hurt()
	{
		this.Control_script.anim.SetTrigger("hurt");
		// Starting from 100, seven hits leave 9 HP and the eighth hit gives -4. That negative
		// value is what showHP treats as game over.
		showHP.HP_Num = showHP.HP_Num - 13;
		this.ScreenFlash.SetBool("flash", true);
		// resetScreenFlash is called by its name as a string, so the name must not change.
		this.Invoke("resetScreenFlash", 0.2F);
	}

	public virtual void resetScreenFlash()
	{
		this.ScreenFlash.SetBool("flash", false);
		Control_walk.walkF = true;
	}

	public virtual void Main()
	{
	}
}
