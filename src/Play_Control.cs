/*
 * Shows only the character and icon chosen by Figth_btn.ch_Num and caches that character's
 * Animator. Each physics step it turns the static Control_F ("L", "R" or empty) into walk or wait
 * triggers. It also keeps the object's x within ±3.2.
 */
using System;
using UnityEngine;

[Serializable]
public class Play_Control : MonoBehaviour
{
	public Animator anim;

	[NonSerialized]
	public static string Control_F;

	[NonSerialized]
	public static string Att_F;

	public float speed;

	public GameObject[] ch_arr;

	public GameObject[] ch_icon_arr;

	public int trageScore;

	public Play_Control()
	{
	}

	public virtual void Awake()
	{
		// ch_icon_arr must have at least as many entries as ch_arr, and Figth_btn.ch_Num must be a
		// valid index into both.
		for (int i = 0; i < this.ch_arr.Length; i++)
		{
			this.ch_arr[i].SetActive(false);
			this.ch_icon_arr[i].SetActive(false);
		}
		this.ch_arr[Figth_btn.ch_Num].SetActive(true);
		this.ch_icon_arr[Figth_btn.ch_Num].SetActive(true);
		this.anim = (Animator) this.ch_arr[Figth_btn.ch_Num].GetComponent(typeof(Animator));
	}

	public virtual void Start()
	{
		// Control_F is static and outlives scene loads, so it is cleared here to start in the wait
		// state.
		Play_Control.Control_F = string.Empty;
	}

	public virtual void FixedUpdate()
	{
		if (Play_Control.Control_F == "L")
		{
			this.anim.SetTrigger("walk");
		}
		if (Play_Control.Control_F == "R")
		{
			this.anim.SetTrigger("walk");
		}
		// Any other non-empty value of Control_F fires neither trigger.
		if (Play_Control.Control_F == string.Empty)
		{
			this.anim.SetTrigger("wait");
		}
		// Clamping after the move keeps the player inside x ∈ [-3.2, 3.2].
		if (this.gameObject.transform.position.x < -3.2F)
		{
			Vector3 position = this.gameObject.transform.position;
			position.x = -3.2F;
			this.gameObject.transform.position = position;
		}
		if (this.gameObject.transform.position.x > 3.2F)
		{
			Vector3 position2 = this.gameObject.transform.position;
			position2.x = 3.2F;
			this.gameObject.transform.position = position2;
		}
	}

	public virtual void Main()
	{
	}
}
