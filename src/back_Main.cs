/*
 * When released, loads "Main" and resets the shared statics: score and MP go to 0 and HP to MaxHP.
 * It also hides the score UI, turns walking back on and destroys admob.
 */
using System;
using UnityEngine;

[Serializable]
public class back_Main : MonoBehaviour
{
	public GameObject showHp_obj;

	public showHP showHp_script;

	public GameObject admob;

	public back_Main()
	{
	}

	public virtual void Start()
	{
		// This needs an active object named "Hp" with a showHP component.
		this.showHp_obj = GameObject.Find("Hp");
		this.showHp_script = (showHP) this.showHp_obj.GetComponent(typeof(showHP));
	}

	public virtual void OnMouseUp()
	{
		// Application.LoadLevel does not stop this method, so the resets below still run before
		// the new scene replaces this one.
		Application.LoadLevel("Main");
		ShowScore.Score_Num = 0;
		ShowMP.MP_Num = 0;
		showHP.HP_Num = this.showHp_script.MaxHP;
		this.showHp_script.Score_UI.SetActive(false);
		Control_walk.walkF = true;
		UnityEngine.Object.Destroy(this.admob);
	}

	public virtual void Main()
	{
	}
}
