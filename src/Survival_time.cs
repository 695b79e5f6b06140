/*
 * Copies the running second count from the GameTimer on "Main Camera" into txt every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Survival_time : MonoBehaviour
{
	public int now_time;

	public TextMesh txt;

	public GameObject Score_UI;

	public GameObject Tiem_obj;

	public GameTimer Tiem_script;

	public Survival_time()
	{
	}

	public virtual void Start()
	{
		// This lookup runs once in Start. It needs an active object named "Main Camera" that
		// carries a GameTimer.
		this.Tiem_obj = GameObject.Find("Main Camera");
		this.Tiem_script = (GameTimer) this.Tiem_obj.GetComponent(typeof(GameTimer));
	}

	public virtual void Update()
	{
		this.now_time = this.Tiem_script.TimeNum;
		this.txt.text = string.Empty + this.now_time;
	}

	public virtual void Main()
	{
	}
}
