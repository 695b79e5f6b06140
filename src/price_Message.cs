/*
 * Marks a locked character for purchase in two steps. The press stores this character's ch_Num in
 * the static unLock_ch.ch_Num and sets Message_num to 0 on the "Fight" Figth_btn. The release
 * shows that button's lock_UI and calls showMessage.
 */
using System;
using UnityEngine;

[Serializable]
public class price_Message : MonoBehaviour
{
	public int ch_Num;

	public GameObject Fight_obj;

	public Figth_btn Fight_script;

	public GameObject lock_UI;

	public int Message_num;

	public GameObject[] Message_arr;

	public GameObject[] Btn_arr;

	public price_Message()
	{
	}

	public virtual void Start()
	{
		this.Message_num = 0;
		this.Fight_obj = GameObject.Find("Fight");
		this.Fight_script = (Figth_btn) this.Fight_obj.GetComponent(typeof(Figth_btn));
	}

	public virtual void OnMouseDown()
	{
		// The choice is recorded on press, so it is already set when the release opens the panel.
		unLock_ch.ch_Num = this.ch_Num;
		this.Fight_script.Message_num = 0;
	}

	public virtual void OnMouseUp()
	{
		this.Fight_script.lock_UI.SetActive(true);
		this.Fight_script.showMessage();
	}

	public virtual void Main()
	{
	}
}
