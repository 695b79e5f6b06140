/*
 * Drives one enemy cask from spawn to removal. Start reads the current speed and the difficulty
 * from the GameTimer on "Main Camera" and picks 1 to 3 hit points. FixedUpdate moves the cask
 * sideways each physics step. Trigger hits from "att" and "att_s" objects lower its hit points,
 * and at zero Destroy_Cask scores it and drops coins. A cask that reaches the height limit hurts
 * the player instead and is removed at once.
 */
using UnityEngine;

public class Cask_Move : MonoBehaviour
{
	public float speed;
	public Animator anim;
	public int hp;
	public GameObject coins;

	public GameObject diff_obj;
	public GameTimer diff_script;

	public GameObject cask_obj, Player_obj;
	public player_hurt Player_script;

	public AudioClip Damage_Sound;
	public AudioClip[] punch_Sound_arr;

	public GameObject hit_Effect;


	// Use this for initialization
	public virtual void  Start ()
	{
		diff_obj = GameObject.Find("Main Camera");
		diff_script = (GameTimer)diff_obj.GetComponent(typeof(GameTimer));
		
		Player_obj = GameObject.Find("Player");
		Player_script = (player_hurt)Player_obj.GetComponent(typeof(player_hurt));

		// Scaling by localScale.x makes the sign of x the travel direction, since Translate in
		// local space ignores scale. A spawner's x of -1 turns -speed into +speed, so that cask
		// moves right.
		speed = diff_script.speed_arr[diff_script.d_num];
		speed *= transform.localScale.x;
		// Unity's integer Random.Range leaves out the max, so a Difficulty of 5 gives 1 to 4, and
		// the clamp below turns 4 into 3.
		hp = Random.Range(1, diff_script.Difficulty);

		if (hp > 3)
			hp = 3;

		if(hp == 2)
			cask_obj.GetComponent<SpriteRenderer>().color = Color.green;
		if(hp == 3)
			cask_obj.GetComponent<SpriteRenderer>().color = Color.red;
	}


	
	public virtual void  FixedUpdate ()
	{
		if(hp > 0 && !diff_script.stopTime)
		transform.Translate(-speed * Time.deltaTime,0 ,0);


		// This check runs even when hp is 0, so a dying cask still counts as reaching the player
		// until its delayed Destroy fires.
		if(transform.position.y >= -1.4f){
			Player_script.Play_Hurt();
			Destroy(transform.gameObject);
		}
	}
	
	public virtual void OnTriggerEnter2D(Collider2D hit){
		// Destroy_Cask untags the cask, so hits during its 0.5 s death delay are ignored and it
		// cannot score twice.
		if(gameObject.tag == "Cask")
		{

			if(hit.gameObject.tag == "att"){
				hp -= 1;
				Cask_hurt();
				if(hp <= 0){
					Destroy_Cask();
				}
			}
			
			if(hit.gameObject.tag == "att_s"){
				// A loss of 3 kills any cask, because Start caps hp at 3.
				hp -= 3;
				Cask_hurt();
				if(hp <= 0){
					Destroy_Cask();
				}
			}
			
		}
		
	}
	
	public virtual void  Cask_hurt ()
	{
		var prevColor = cask_obj.GetComponent<SpriteRenderer>().color;
		prevColor.a = 0.1f;
		cask_obj.GetComponent<SpriteRenderer>().color = prevColor;

		anim.SetTrigger("cask_hurt");

		var punch_num = Random.Range(0,2);
		AudioSource.PlayClipAtPoint(punch_Sound_arr[punch_num],new Vector3(0,0,0));
		
		Instantiate(hit_Effect,transform.position,transform.rotation);
		
	}
	
	
	public virtual void  Destroy_Cask ()
	{
		anim.SetTrigger("cask_over");
		AudioSource.PlayClipAtPoint(Damage_Sound,new Vector3(0,0,0));
		Destroy(transform.gameObject , 0.5f);
		collider2D.isTrigger = false;
		gameObject.tag = "Untagged";
		
		ShowScore.Score_Num ++;
		ShowMP.MP_Num += 10;

		Instantiate(coins,transform.position,transform.rotation);
		
	}
	public virtual void Main(){}
}
