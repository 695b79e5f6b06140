/*
 * Sets up the player side of the fight for the character chosen in Figth_btn.ch_Num. It shows that
 * character's object, takes its Animator and attack interval, and stores the three attack hit
 * areas in static fields that Control_btn shows and hides.
 */
using UnityEngine;

public class Control_Move : MonoBehaviour
{

	public GameObject player, Ch;
	public GameObject[] Qigong_arr;
	public GameObject attbullet, bullet, attScalpel, Scalpel ,att_S_effect;
	public Animator anim;
	public float[] attSpeed_arr;
	public float attSpeed;
	public static GameObject attA,attB,attS;
	public string[] ch_arr;

	public AudioClip[] hit_Sound;
	public AudioClip[] hit_Sound_S;

	public virtual void Awake()
	{
	}
	
	public virtual void  Start ()
	{
		
		// ch_arr must hold a name for every character index, because Figth_btn.ch_Num picks the
		// entry.
		Ch = GameObject.Find(ch_arr[Figth_btn.ch_Num]);
		Ch.SetActive(true);
		anim = (Animator)Ch.GetComponent(typeof(Animator));
		
		// GameObject.Find only returns active objects, so the hit areas are looked up here while
		// still active and only hidden later by HideAtt.
		attA = GameObject.Find("att_A");
		attB = GameObject.Find("att_B");
		attS = GameObject.Find("att_S");
		attSpeed = attSpeed_arr[Figth_btn.ch_Num];

		// The 0.1 s delay lets other Start methods that Find these hit areas run first, before
		// they are switched off.
		Invoke("HideAtt", 0.1f);


		
	}



	
	// Update is called once per frame
	public virtual void  Update ()
	{
	
	}
	
	public virtual void  HideAtt ()
	{
		attA.SetActive(false);
		attB.SetActive(false);
		attS.SetActive(false);
		
	}
	public virtual void Main(){}
}
