/*
 * When released, sets Message_num to 1 on the Figth_btn found on "Fight" and calls its
 * showMessage.
 */
using System;
using UnityEngine;

[Serializable]
public class chek_buy : MonoBehaviour
{
	public GameObject buy_obj;

	public Figth_btn buy_script;

	public chek_buy()
	{
	}

	public virtual void Start()
	{
		// This needs an active object named "Fight" that carries a Figth_btn.
		this.buy_obj = GameObject.Find("Fight");
		this.buy_script = (Figth_btn) this.buy_obj.GetComponent(typeof(Figth_btn));
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseUp()
	{
		this.buy_script.Message_num = 1;
		this.buy_script.showMessage();
		print("hit!!");
	}

	public virtual void Main()
	{
	}
}
