/*
 * When released, restores normal time and loads "select_ch". It resets score and MP to 0 and HP to
 * MaxHP, hides the score UI and destroys admob. Unlike back_Main it leaves Control_walk.walkF as
 * it is.
 */
using System;
using UnityEngine;

[Serializable]
public class back_select : MonoBehaviour
{
	public GameObject showHp_obj;

	public showHP showHp_script;

	public GameObject admob;

	public back_select()
	{
	}

	public virtual void Start()
	{
		this.showHp_obj = GameObject.Find("Hp");
		this.showHp_script = (showHP) this.showHp_obj.GetComponent(typeof(showHP));
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseUp()
	{
		// Time.timeScale is global and survives scene loads, so it is set back to 1 before
		// leaving.
		Time.timeScale = 1;
		Application.LoadLevel("select_ch");
		ShowScore.Score_Num = 0;
		ShowMP.MP_Num = 0;
		showHP.HP_Num = this.showHp_script.MaxHP;
		this.showHp_script.Score_UI.SetActive(false);
		UnityEngine.Object.Destroy(this.admob);
	}

	public virtual void Main()
	{
	}
}
