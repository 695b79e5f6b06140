/*
 * Drives the HP bar by setting the object's x scale to HP_Num / MaxHP. HP_Num is static, starts at
 * 100 and persists across scenes, so the back and replay buttons reset it to MaxHP. When HP goes
 * negative, FixedUpdate runs game over: it shows Score_UI, saves the coin count, stops the
 * GameTimer and turns off walking.
 */
using System;
using UnityEngine;

[Serializable]
public class showHP : MonoBehaviour
{
	public float MaxHP;

	[NonSerialized]
	public static float HP_Num;

	public float scale_Num;

	public GameObject Score_UI;

	public GameObject Tiem_obj;

	public GameTimer Tiem_script;

	public GameObject admob;

	public showHP()
	{
		this.MaxHP = 100;
	}

	static showHP()
	{
		// A static constructor runs once per type load, not once per scene.
		showHP.HP_Num = 100;
	}

	public virtual void Start()
	{
		this.Tiem_obj = GameObject.Find("Main Camera");
		this.Tiem_script = (GameTimer) this.Tiem_obj.GetComponent(typeof(GameTimer));
		// For example, HP_Num 74 with MaxHP 100 gives a scale of 0.74.
		this.scale_Num = showHP.HP_Num / this.MaxHP;
		Vector3 localScale = this.gameObject.transform.localScale;
		localScale.x = this.scale_Num;
		this.gameObject.transform.localScale = localScale;
	}

	/// <summary>
	/// A negative HP means HP ran out, which empties the bar and triggers game over.
	/// </summary>
	public virtual void FixedUpdate()
	{
		// HP of exactly 0 still goes through this branch, giving an empty bar without game over.
		if (showHP.HP_Num >= 0)
		{
			this.scale_Num = showHP.HP_Num / this.MaxHP;
		}
		else
		{
			this.scale_Num = 0F;
			// This branch repeats on every physics step while HP stays negative, so these steps
			// run more than once.
			this.Score_UI.SetActive(true);
			UnityEngine.Object.Destroy(this.admob);
			PlayerPrefs.SetInt("coin", ShowGold.Gold_Num);
			// Cancelling "Timer" freezes TimeNum, so the survival time shown stays fixed.
			this.Tiem_script.CancelInvoke("Timer");
			Control_walk.walkF = false;
			this.Tiem_script.stopTime = true;
		}
		Vector3 localScale = this.gameObject.transform.localScale;
		localScale.x = this.scale_Num;
		this.gameObject.transform.localScale = localScale;
	}

	public virtual void Main()
	{
	}
}
