/*
 * Starts the fight from character selection. A press copies show_Character.nowNum into the static
 * ch_Num that the fight scripts read, and into unLock_ch. On release an unlocked character loads
 * "BonusStage" and removes the background music. A locked character shows the lock panel with one
 * message and its button.
 */
using UnityEngine;

public class Figth_btn : MonoBehaviour
{
	public static int ch_Num;

	public GameObject lock_obj;
	public show_Character lock_script;
	public GameObject lock_UI;
	
	public int Message_num;
	public GameObject[] Message_arr;
	public GameObject[] Btn_arr;
	
	public GameObject BG_sound;

	// Use this for initialization
	public virtual void  Start ()
	{
		Message_num = 0;
		lock_obj = GameObject.Find("ch");
		lock_script = (show_Character)lock_obj.GetComponent(typeof(show_Character));
		
		lock_UI.SetActive(false);
		
		
		BG_sound = GameObject.Find("BG_sound");
	
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
	
	}

	public virtual void OnMouseDown(){
		
		// ch_Num is static, so it keeps its value when the next scene loads, where Control_Move
		// and Control_btn read it.
		ch_Num = show_Character.nowNum;
		unLock_ch.ch_Num = ch_Num;
	    Message_num = 0;

		
	}

	public virtual void OnMouseUp(){
		
		
		// Ch_lock_arr is true for characters that can be played.
		if(lock_script.Ch_lock_arr[ch_Num] == true)
		{
			Application.LoadLevel("BonusStage");
			Destroy(BG_sound);
		}else{
		lock_UI.SetActive(true);
			showMessage();
		}
	}
	
	/// <summary>
	/// All three messages and buttons are hidden first, so only the entry at Message_num stays
	/// visible. OnMouseDown sets Message_num to 0, and both arrays need at least three entries.
	/// </summary>
	public virtual void  showMessage ()
	{
		Btn_arr[0].SetActive(false);
		Btn_arr[1].SetActive(false);
		Btn_arr[2].SetActive(false);
		
		
		Message_arr[0].SetActive(false);
		Message_arr[1].SetActive(false);
		Message_arr[2].SetActive(false);

	
		Message_arr[Message_num].SetActive(true);
		Btn_arr[Message_num].SetActive(true);
				
	}
	public virtual void Main(){}
}
