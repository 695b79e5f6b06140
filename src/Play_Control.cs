using System;
using UnityEngine;
using UnityScript.Lang;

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

	/// <summary>
	/// Shows only the character chosen by Figth_btn.ch_Num and hides the others. ch_icon_arr must
	/// be at least as long as ch_arr.
	/// </summary>
	public virtual void Awake()
	{
		int num = 0;
		int num2 = Extensions.get_length(this.ch_arr);
		while (num < num2)
		{
			this.ch_arr[num].SetActive(false);
			this.ch_icon_arr[num].SetActive(false);
			num = num + 1;
		}
		// ch_Num must be a valid index into both arrays, or this line throws.
		this.ch_arr[Figth_btn.ch_Num].SetActive(true);
		this.ch_icon_arr[Figth_btn.ch_Num].SetActive(true);
		// anim is taken from the active character, so the walk and wait triggers below go to the
		// one that is shown.
		this.anim = (Animator) this.ch_arr[Figth_btn.ch_Num].GetComponent(typeof(Animator));
	}

	public virtual void Start()
	{
		// An empty Control_F means no direction is held, which plays the "wait" animation.
		Play_Control.Control_F = string.Empty;
	}

	/// <summary>
	/// Both "L" and "R" fire the same "walk" trigger. Any other non-empty value fires no trigger at
	/// all.
	/// </summary>
	public virtual void FixedUpdate()
	{
		bool flag = Play_Control.Control_F == "L";
		if (flag)
		{
			this.anim.SetTrigger("walk");
		}
		bool flag2 = Play_Control.Control_F == "R";
		if (flag2)
		{
			this.anim.SetTrigger("walk");
		}
		bool flag3 = Play_Control.Control_F == string.Empty;
		if (flag3)
		{
			this.anim.SetTrigger("wait");
		}
		// Clamps x to the range -3.2 to 3.2 after movement has been applied. For example, x = -3.5
		// is set back to -3.2.
		bool flag4 = this.gameObject.transform.position.x >= -3.2F;
		if (!flag4)
		{
			float num = -3.2F;
			Vector3 position = this.gameObject.transform.position;
			float num2;
			position.x = num2 = num;
			Vector3 vector;
			this.gameObject.transform.position = vector = position;
		}
		bool flag5 = this.gameObject.transform.position.x <= 3.2F;
		if (!flag5)
		{
			float num3 = 3.2F;
			Vector3 position2 = this.gameObject.transform.position;
			float num4;
			position2.x = num4 = num3;
			Vector3 vector2;
			this.gameObject.transform.position = vector2 = position2;
		}
	}

	public virtual void Main()
	{
	}
}
