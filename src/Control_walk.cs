/*
 * Moves the player left or right while a walk button is held. OnMouseDown sets a direction flag,
 * turns the player by setting scale.x, and reports the direction to Play_Control. FixedUpdate
 * moves the player each step while the static walkF allows it. OnMouseUp stops the walk and sets
 * the "wait" trigger on the character's Animator.
 */
using UnityEngine;

public class Control_walk : MonoBehaviour
{

	public GameObject Control_obj;
	public Control_Move Control_script;

	public bool L_walk, R_walk;
	public GameObject player;
	public float speed;
	
	public Control_walk()
	{
		// Speed is in units per second, because FixedUpdate multiplies it by Time.deltaTime.
		speed = 2.5f;
	}
	/// <summary>
	/// walkF is static, so it is shared by every walk button. Start sets it back to true each time
	/// a scene loads.
	/// </summary>
	public static bool walkF = true;

	// Use this for initialization
	public virtual void  Start ()
	{
		Control_obj = GameObject.Find("Control_obj");
	    Control_script = (Control_Move)Control_obj.GetComponent(typeof(Control_Move));
		
		player = GameObject.Find("Player");
		
		walkF = true;
		
		
	}
	
	public virtual void  FixedUpdate ()
	{
	
		if(walkF == true){
			if(L_walk == true)
			player.transform.Translate(-speed * Time.deltaTime,0 ,0);
			
			if(R_walk == true)
			player.transform.Translate(speed * Time.deltaTime,0 ,0);	
		}		
	
	}

	public virtual void OnMouseDown(){
			
		// Facing right sets scale.x to -1 and facing left sets 1. The facing-based aiming in
		// Control_btn reads this sign.
		if(this.gameObject.name == "Control_R"){
			R_walk = true;
			L_walk = false;
			var rightScale = Control_script.player.transform.localScale;
			rightScale.x = -1;		
			Control_script.player.transform.localScale = rightScale;
			Play_Control.Control_F = "R";			
		}
		

		if(this.gameObject.name == "Control_L"){
			L_walk = true;
			R_walk = false;
			var leftScale = Control_script.player.transform.localScale;
			leftScale.x = 1;		
			Control_script.player.transform.localScale = leftScale;
			Play_Control.Control_F = "L";
		}
	
	
	}
	
	/// <summary>
	/// Both flags are cleared, so releasing either button stops any walk.
	/// </summary>
	public virtual void OnMouseUp(){
		
		L_walk = false;
		R_walk = false;
		
		Play_Control.Control_F = "";
		Control_script.anim.SetTrigger("wait");
	}
	public virtual void Main(){}
}
