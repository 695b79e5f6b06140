/*
 * Drives an MP bar by setting the object's x scale to MP_Num / MaxMP, where MaxMP defaults to 100.
 * btn_S is found in Awake, hidden in Start and shown again once MP is full.
 */
using System;
using UnityEngine;

[Serializable]
public class ShowMP : MonoBehaviour
{
	[NonSerialized]
	public static float MP_Num;

	public float MaxMP;

	public float scale_Num;

	public GameObject btnS;

	public ShowMP()
	{
		this.MaxMP = 100;
	}

	public virtual void Awake()
	{
		// GameObject.Find only finds active objects, so btn_S must be active in the scene when
		// Awake runs; Start hides it afterwards.
		this.btnS = GameObject.Find("btn_S");
	}

	public virtual void Start()
	{
		// For example, MP_Num 50 with MaxMP 100 gives a bar at half width, scale 0.5.
		this.scale_Num = ShowMP.MP_Num / this.MaxMP;
		this.btnS.SetActive(false);
		Vector3 localScale = this.gameObject.transform.localScale;
		localScale.x = this.scale_Num;
		this.gameObject.transform.localScale = localScale;
	}

	public virtual void Update()
	{
		if (this.scale_Num < 0)
		{
			this.scale_Num = 0F;
		}
		// When MP reaches MaxMP, it is capped at MaxMP, the bar is full and btn_S is shown.
		if (ShowMP.MP_Num >= this.MaxMP)
		{
			ShowMP.MP_Num = this.MaxMP;
			this.btnS.SetActive(true);
			this.scale_Num = ShowMP.MP_Num / this.MaxMP;
		}
		else
		{
			this.scale_Num = ShowMP.MP_Num / this.MaxMP;
		}
		// Only x is changed, so the bar shrinks or grows along its width alone.
		Vector3 localScale = this.gameObject.transform.localScale;
		localScale.x = this.scale_Num;
		this.gameObject.transform.localScale = localScale;
	}

	public virtual void Main()
	{
	}
}
