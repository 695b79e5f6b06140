/*
 * Releasing the mouse on this object reloads BonusStage and resets static score, MP, walk flag and
 * HP using the showHP component cached at Start.
 */
using UnityEngine;

[System.Serializable]
public class play_again : MonoBehaviour {

public GameObject showHp_obj;
public showHP showHp_script;
	
	public virtual void Start () {

showHp_obj=GameObject.Find("Hp");
// OnMouseUp reads MaxHP and Score_UI through this cached reference.
showHp_script=(showHP)showHp_obj.GetComponent(typeof(showHP));


	}
	
    public virtual void OnMouseUp () {

Application.LoadLevel("BonusStage");
ShowScore.Score_Num=0;
ShowMP.MP_Num=0;
Control_walk.walkF=true;
showHP.HP_Num=showHp_script.MaxHP;
showHp_script.Score_UI.SetActive(false);

	}

public virtual void Main () {}
}
