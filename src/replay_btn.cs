/*
 * When released, loads "BonusStage" and resets score and MP to 0 and HP to MaxHP. It also hides
 * the score UI and sets Time.timeScale back to 1.
 */
using System;
using UnityEngine;

[Serializable]
public class replay_btn : MonoBehaviour
{
	public GameObject showHp_obj;

	public showHP showHp_script;

	public replay_btn()
	{
	}

	public virtual void Start()
	{
		// This needs an active object named "Hp" with a showHP component. The object is looked up
		// once in Start.
		this.showHp_obj = GameObject.Find("Hp");
		this.showHp_script = (showHP) this.showHp_obj.GetComponent(typeof(showHP));
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseUp()
	{
		Application.LoadLevel("BonusStage");
		ShowScore.Score_Num = 0;
		ShowMP.MP_Num = 0;
		showHP.HP_Num = this.showHp_script.MaxHP;
		this.showHp_script.Score_UI.SetActive(false);
		Time.timeScale = 1;
	}

	public virtual void Main()
	{
	}
}
