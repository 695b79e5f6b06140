/*
 * When released, waits 0.2 s and then loads the "List" scene.
 */
using System;
using UnityEngine;

[Serializable]
public class gotoScene4 : MonoBehaviour
{
	public gotoScene4()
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
		// ChangeScene is called by its name as a string, so renaming the method breaks this call.
		this.Invoke("ChangeScene", 0.2F);
	}

	public virtual void ChangeScene()
	{
		Application.LoadLevel("List");
	}

	public virtual void Main()
	{
	}
}
