/*
 * When released, waits 0.2 s, then loads "select_ch" and destroys admob.
 */
using System;
using UnityEngine;

[Serializable]
public class gotoScene3 : MonoBehaviour
{
	public GameObject admob;

	public gotoScene3()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseUp()
	{
		// Invoke runs on scaled time, so with Time.timeScale at 0 ChangeScene would never run. It
		// is also looked up by name.
		this.Invoke("ChangeScene", 0.2F);
	}

	public virtual void ChangeScene()
	{
		Application.LoadLevel("select_ch");
		UnityEngine.Object.Destroy(this.admob);
	}

	public virtual void Main()
	{
	}
}
