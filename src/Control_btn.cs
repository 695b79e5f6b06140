/*
 * Handles the on-screen attack buttons. A press on btn_A or btn_B hides that button for the
 * character's attack interval. It then plays a hit sound and, depending on Figth_btn.ch_Num,
 * either briefly shows the shared hit area from Control_Move or fires projectiles aimed by the
 * player's facing. btn_S runs the special attack: it spends all MP and schedules a per-character
 * routine. That routine may fire bullets in several directions, chain a second volley, or dash the
 * player. Each press ends by hiding all hit areas 0.3 s later, so the show and hide Invoke calls
 * are timed against that hide.
 */
using UnityEngine;

public class Control_btn : MonoBehaviour
{

	public GameObject Control_obj;
	public Control_Move Control_script;

	// Use this for initialization
	public virtual void  Start ()
	{
		Control_obj = GameObject.Find("Control_obj");
	    Control_script = (Control_Move)Control_obj.GetComponent(typeof(Control_Move));
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
	
	}
	
	public virtual void OnMouseDown(){
		
		// The button's GameObject name selects the action, so one script serves all three buttons.
		if(this.gameObject.name == "btn_A"){
			attSpeed();
			Play_Control.Att_F = "A";

			AudioSource.PlayClipAtPoint(Control_script.hit_Sound[Figth_btn.ch_Num],new Vector3(0,0,0));

			// Characters 1 and 3 attack with projectiles instead, so they never show the melee hit
			// area.
			if(Figth_btn.ch_Num != 1 && Figth_btn.ch_Num != 3)
			Invoke("showA", 0.1f);

			if(Figth_btn.ch_Num == 1)
			ch_2_attA();

			// Character 3's A shot waits 0.25 s, while its B shot below fires at once.
			if(Figth_btn.ch_Num == 3)
			Invoke("ch_4_attA", 0.25f);

		    Control_script.anim.SetTrigger("att_A");
 
		}
	    if(this.gameObject.name == "btn_B"){
			attSpeed();
			Play_Control.Att_F = "B";
			
			AudioSource.PlayClipAtPoint(Control_script.hit_Sound[Figth_btn.ch_Num],new Vector3(0,0,0));			

			if(Figth_btn.ch_Num != 1 && Figth_btn.ch_Num != 3)
			Invoke("showB", 0.1f);
			
			if(Figth_btn.ch_Num == 1)
			ch_2_attB();

			if(Figth_btn.ch_Num == 3)
            ch_4_attB();
			
			Control_script.anim.SetTrigger("att_B");
		}
	   
	    // The special button hides itself and empties MP. In the code shown, only attSpeed
	    // schedules show_btn, so this button is not brought back here.
	    if(this.gameObject.name == "btn_S"){
			gameObject.SetActive(false);
			ShowMP.MP_Num = 0;
		    Play_Control.Att_F = "S";
			
			Instantiate(Control_script.att_S_effect,Control_script.player.transform.position,Control_script.player.transform.rotation);
			
			change_color.att_Switch = true;
			
			// Each special routine starts after its own delay: 0.05 s for character 0, 0.25 s for
			// the rest.
			if(Figth_btn.ch_Num == 0)
			Invoke("ch_1", 0.05f);

			if(Figth_btn.ch_Num == 1)
			Invoke("ch_2", 0.25f);
			
			if(Figth_btn.ch_Num == 2)
			Invoke("ch_3", 0.25f);
			
			if(Figth_btn.ch_Num == 3)
			Invoke("ch_4", 0.25f);
			
			if(Figth_btn.ch_Num == 4)
			Invoke("ch_5", 0.25f);

			Control_script.anim.SetTrigger("att_S");
 
		}

		
		// Every press queues this hide. Routines that show a hit area after 0.3 s either cancel it
		// or queue their own later hide.
		Invoke("HideAtt", 0.3f);
		
	}
	
	/// <summary>
	/// Releasing clears the attack flag that Play_Control reads. It queues another hide, so a hit
	/// area shown late still ends up hidden.
	/// </summary>
	public virtual void OnMouseUp(){
		Invoke("HideAtt", 0.3f);
		Play_Control.Att_F = "";
	}
	
	public virtual void  HideAtt ()
	{
		Control_Move.attA.SetActive(false);
		Control_Move.attB.SetActive(false);
		Control_Move.attS.SetActive(false);   
	}
	
	
	
	/// <summary>
	/// Character 0's special spawns Qigong_arr[0] at the player and copies the player's x scale, so
	/// the effect faces the same way.
	/// </summary>
	public virtual void  ch_1 ()
	{

		AudioSource.PlayClipAtPoint(Control_script.hit_Sound_S[Figth_btn.ch_Num],new Vector3(0,0,0));
			
		var Eff = Instantiate(Control_script.Qigong_arr[0],Control_script.player.transform.position,Control_script.player.transform.rotation) as GameObject;
		
		var playerScale = Control_script.player.transform.localScale.x;
		var effScale = Eff.transform.localScale;
		effScale.x = playerScale;
		Eff.transform.localScale = effScale;

		// The press's own hide, due 0.3 s after it, would cut this hit area short.
		CancelInvoke("HideAtt");
		// Relative to the press, this routine runs at 0.05 s, shows the area at 0.25 s and hides
		// it at 0.45 s.
		Invoke("showS", 0.2f);
		Invoke("HideAtt", 0.4f);
	
	}
	
	/// <summary>
	/// Aims the bullet by facing: scale.x 1 sets z to 0 and -1 sets 180. Any other scale leaves the
	/// rotation copied from the player.
	/// </summary>
	public virtual void  ch_2_attB ()
	{

	    var bul1 = Instantiate(Control_script.attbullet,Control_script.player.transform.position,Control_script.player.transform.rotation) as GameObject;
		if(Control_script.player.transform.localScale.x == 1){
			var rot = bul1.transform.rotation;
			var euler = rot.eulerAngles;		
			euler.z = 0;		
			rot.eulerAngles = euler;		
			bul1.transform.rotation = rot;
		}
		
		if(Control_script.player.transform.localScale.x == -1){
			var rot = bul1.transform.rotation;
			var euler = rot.eulerAngles;		
			euler.z = 180;		
			rot.eulerAngles = euler;		
			bul1.transform.rotation = rot;
		}		
	}
	
	/// <summary>
	/// Same as ch_2_attB but on the diagonal: -45 degrees for scale.x 1 and 225 for -1.
	/// </summary>
	public virtual void  ch_2_attA ()
	{

	    var bul2 = Instantiate(Control_script.attbullet,Control_script.player.transform.position,Control_script.player.transform.rotation) as GameObject;
		if(Control_script.player.transform.localScale.x == 1){
			var rot = bul2.transform.rotation;
			var euler = rot.eulerAngles;		
			euler.z = -45;		
			rot.eulerAngles = euler;		
			bul2.transform.rotation = rot;
		}
		
		if(Control_script.player.transform.localScale.x == -1){
			var rot = bul2.transform.rotation;
			var euler = rot.eulerAngles;		
			euler.z = 225;		
			rot.eulerAngles = euler;		
			bul2.transform.rotation = rot;
		}		
	}
	
	/// <summary>
	/// Fires two bullets at -45 and 225 degrees whichever way the player faces. After 0.3 s ch_2_2
	/// adds 0 and 180, making four shots in all.
	/// </summary>
	public virtual void  ch_2 ()
	
	{

		AudioSource.PlayClipAtPoint(Control_script.hit_Sound_S[Figth_btn.ch_Num],new Vector3(0,0,0));

	    var bul3 = Instantiate(Control_script.bullet,Control_script.player.transform.position,Control_script.player.transform.rotation) as GameObject;
		var rot1 = bul3.transform.rotation;
		var euler1 = rot1.eulerAngles;		
		euler1.z = -45;		
		rot1.eulerAngles = euler1;		
		bul3.transform.rotation = rot1;
		
			
		var bul3_2 = Instantiate(Control_script.bullet,Control_script.player.transform.position,Control_script.player.transform.rotation) as GameObject;
		var rot2 = bul3_2.transform.rotation;
		var euler2 = rot2.eulerAngles;		
		euler2.z = 225;		
		rot2.eulerAngles = euler2;		
		bul3_2.transform.rotation = rot2;
		Invoke("ch_2_2",0.3f);
	
	}
	
	public virtual void  ch_2_2 ()
	{
		AudioSource.PlayClipAtPoint(Control_script.hit_Sound_S[Figth_btn.ch_Num],new Vector3(0,0,0));

		var bul3_2 = Instantiate(Control_script.bullet,Control_script.player.transform.position,Control_script.player.transform.rotation) as GameObject;
		var rot1 = bul3_2.transform.rotation;
		var euler1 = rot1.eulerAngles;		
		euler1.z = 0;		
		rot1.eulerAngles = euler1;		
		bul3_2.transform.rotation = rot1;
			
		
		var bul3_3 = Instantiate(Control_script.bullet,Control_script.player.transform.position,Control_script.player.transform.rotation) as GameObject;
		var rot2 = bul3_3.transform.rotation;
		var euler2 = rot2.eulerAngles;		
		euler2.z = 180;		
		rot2.eulerAngles = euler2;		
		bul3_3.transform.rotation = rot2;
	}
	
	/// <summary>
	/// Character 2's special spawns its effect at the fixed point (0,-1,0) and moves the player 6
	/// units against scale.x, kept within x -3 to 3. For example, x 1 with scale 1 gives -5, which
	/// is clamped to -3.
	/// </summary>
	public virtual void  ch_3 ()
	{

		AudioSource.PlayClipAtPoint(Control_script.hit_Sound_S[Figth_btn.ch_Num],new Vector3(0,0,0));
		Invoke("showS", 0.2f);
		Invoke("HideAtt", 0.4f);
			
		// The area appears 0.45 s after the press, after the press's own 0.3 s hide, so no cancel
		// is needed.
		Instantiate(Control_script.Qigong_arr[2],new Vector3(0,-1,0),Control_script.player.transform.rotation);
		var newX = Control_script.player.transform.position.x - 6 * Control_script.player.transform.localScale.x;
		var pos = Control_script.player.transform.position;
		pos.x = newX;
		Control_script.player.transform.position = pos;
					
		if(Control_script.player.transform.position.x > 3){
			var rightPos = Control_script.player.transform.position;
			rightPos.x = 3;
			Control_script.player.transform.position = rightPos;
		}
		
		if(Control_script.player.transform.position.x < -3){
			var leftPos = Control_script.player.transform.position;
			leftPos.x = -3;
			Control_script.player.transform.position = leftPos;
		}				

	}
	
	/// <summary>
	/// Same facing rule as ch_2_attB, but it spawns attScalpel.
	/// </summary>
	public virtual void  ch_4_attB ()
	{

	    var bul4 = Instantiate(Control_script.attScalpel,Control_script.player.transform.position,Control_script.player.transform.rotation) as GameObject;
		if(Control_script.player.transform.localScale.x == 1){
			var rot = bul4.transform.rotation;
			var euler = rot.eulerAngles;		
			euler.z = 0;		
			rot.eulerAngles = euler;		
			bul4.transform.rotation = rot;
		}
		
		if(Control_script.player.transform.localScale.x == -1){
			var rot = bul4.transform.rotation;
			var euler = rot.eulerAngles;		
			euler.z = 180;		
			rot.eulerAngles = euler;		
			bul4.transform.rotation = rot;
		}		
	}
	
	/// <summary>
	/// Diagonal version of ch_4_attB, using the same -45 and 225 angles as ch_2_attA.
	/// </summary>
	public virtual void  ch_4_attA ()
	{

	    var bul5 = Instantiate(Control_script.attScalpel,Control_script.player.transform.position,Control_script.player.transform.rotation) as GameObject;
		if(Control_script.player.transform.localScale.x == 1){
			var rot = bul5.transform.rotation;
			var euler = rot.eulerAngles;		
			euler.z = -45;		
			rot.eulerAngles = euler;		
			bul5.transform.rotation = rot;
		}
		
		if(Control_script.player.transform.localScale.x == -1){
			var rot = bul5.transform.rotation;
			var euler = rot.eulerAngles;		
			euler.z = 225;		
			rot.eulerAngles = euler;		
			bul5.transform.rotation = rot;
		}		
	}
	
	/// <summary>
	/// Works like ch_2 with the Scalpel prefab, and also shows the hit area from 0.2 s to 0.4 s
	/// after this call.
	/// </summary>
	public virtual void  ch_4 ()
	{

		AudioSource.PlayClipAtPoint(Control_script.hit_Sound_S[Figth_btn.ch_Num],new Vector3(0,0,0));

	    var bul5_2 = Instantiate(Control_script.Scalpel,Control_script.player.transform.position,Control_script.player.transform.rotation) as GameObject;
		var rot1 = bul5_2.transform.rotation;
		var euler1 = rot1.eulerAngles;		
		euler1.z = -45;		
		rot1.eulerAngles = euler1;		
		bul5_2.transform.rotation = rot1;
		
			
		var bul5_3 = Instantiate(Control_script.Scalpel,Control_script.player.transform.position,Control_script.player.transform.rotation) as GameObject;
		var rot2 = bul5_3.transform.rotation;
		var euler2 = rot2.eulerAngles;		
		euler2.z = 225;		
		rot2.eulerAngles = euler2;		
		bul5_3.transform.rotation = rot2;

		Invoke("ch_4_2",0.3f);
			

		Invoke("showS", 0.2f);
		Invoke("HideAtt", 0.4f);
	
	}
	
	/// <summary>
	/// The second volley adds the horizontal shots and shows the hit area again, for a second
	/// window.
	/// </summary>
	public virtual void  ch_4_2 ()
	{

		AudioSource.PlayClipAtPoint(Control_script.hit_Sound_S[Figth_btn.ch_Num],new Vector3(0,0,0));

		var bul5_3 = Instantiate(Control_script.Scalpel,Control_script.player.transform.position,Control_script.player.transform.rotation) as GameObject;
		var rot1 = bul5_3.transform.rotation;
		var euler1 = rot1.eulerAngles;		
		euler1.z = 0;		
		rot1.eulerAngles = euler1;		
		bul5_3.transform.rotation = rot1;

		
		var bul5_3_3 = Instantiate(Control_script.Scalpel,Control_script.player.transform.position,Control_script.player.transform.rotation) as GameObject;
		var rot2 = bul5_3_3.transform.rotation;
		var euler2 = rot2.eulerAngles;		
		euler2.z = 180;		
		rot2.eulerAngles = euler2;		
		bul5_3_3.transform.rotation = rot2;

		Invoke("showS", 0.2f);
		Invoke("HideAtt", 0.4f);
	}
	
	/// <summary>
	/// Character 4's special reuses Qigong_arr[0], with the same facing copy as ch_1. It does not
	/// cancel the press's hide.
	/// </summary>
	public virtual void  ch_5 ()
	{

		AudioSource.PlayClipAtPoint(Control_script.hit_Sound_S[Figth_btn.ch_Num],new Vector3(0,0,0));

		var Eff2 = Instantiate(Control_script.Qigong_arr[0],Control_script.player.transform.position,Control_script.player.transform.rotation) as GameObject;
		
		var playerScale = Control_script.player.transform.localScale.x;
		var effScale = Eff2.transform.localScale;
		effScale.x = playerScale;
		Eff2.transform.localScale = effScale;

		Invoke("showS", 0.2f);
		Invoke("HideAtt", 0.4f);
	}

	public virtual void showA ()
	{
		Control_Move.attA.SetActive(true);
		
	}
	
	public virtual void showB ()
	{
	    Control_Move.attB.SetActive(true);
		
	}

	public virtual void showS ()
	{
	    Control_Move.attS.SetActive(true);
		
	}
	
	//技能發射完可以再次發射
	public virtual void  show_btn ()
	{
		
		this.gameObject.SetActive(true);
	}
	
	//發射後隱藏事件可以按
	public virtual void  attSpeed ()
	{
		
		this.gameObject.SetActive(false);
		
		Invoke("show_btn", Control_script.attSpeed);
	}
	public virtual void Main(){}
}
