/*
 * Builds a row of character clones two units apart under loop_A, each with a name sprite and an
 * unlock-price label as children, and eases this object so the row follows the static nowNum.
 * Unlock flags come from the PlayerPrefs keys ch_1 to ch_4 in Awake. check_lock shows locked
 * clones as black silhouettes and removes price labels from unlocked ones, and unLock_ch calls it
 * again after a purchase changes Ch_lock_arr.
 */
using UnityEngine;

[System.Serializable]
public class show_Character : MonoBehaviour {

	public GameObject[] Ch_arr;
	public GameObject[] Ch_clone_arr;
	public GameObject Ch_name;
	public GameObject Ch_price;
	public int[] price_arr;
	public GameObject[] Ch_price_clone_arr;
	public Sprite[] name_arr;
	public GameObject loop_A;
	public bool[] Ch_lock_arr;
	public  int ch_1;   
	public  int ch_2;   
	public  int ch_3;   
	public  int ch_4;   

	[System.NonSerialized] public static int nowNum;
	[System.NonSerialized] public static int ch_Num;
	public float TargetX ;
	
	
		public void Awake (){
		ch_1 = PlayerPrefs.GetInt("ch_1");
		ch_2 = PlayerPrefs.GetInt("ch_2");
		ch_3 = PlayerPrefs.GetInt("ch_3");
		ch_4 = PlayerPrefs.GetInt("ch_4");
		
		// Keys ch_1 to ch_4 set indices 1 to 4; index 0 keeps its inspector value, and a true flag
		// means unlocked.
		if (ch_1 == 1 )
		Ch_lock_arr[1] = true ;

		
		if (ch_2 == 1 )
		Ch_lock_arr[2] = true ;
		if (ch_3 == 1 )
		Ch_lock_arr[3] = true ;
		if (ch_4 == 1 )
		Ch_lock_arr[4] = true ;
		// Static, so other scripts can read the character count without a reference.
		ch_Num = Ch_arr.Length;
		}
		
		public void Start () {
	
		nowNum = 0;
		GameObject clone = null;
		for(var a = 0; a < Ch_arr.Length; a++ ){
		// Clone a sits at x = a*2, e.g. index 3 at x 6, which pairs with Update's TargetX of
		// nowNum*-2.
		clone = (GameObject)Instantiate(Ch_arr[a] , new Vector3(a*2 , -1 , 0) , Quaternion.identity);
		var clone_name = (GameObject)Instantiate(Ch_name , new Vector3(a*2 , 1.1f , 0) , Quaternion.identity);
		var clone_price = (GameObject)Instantiate(Ch_price , new Vector3(a*2 , 0.6f , 0) , Quaternion.identity);
		TextMesh txt_title =(TextMesh) clone_price.GetComponent(typeof(TextMesh));
		txt_title.text = "UNLOCK:" + price_arr[a] ;
		clone_price.transform.parent = clone.transform;
		var price_script = (price_Message)clone_price.GetComponent(typeof(price_Message));
		// Tells the label's price_Message which character index it prices.
		price_script.ch_Num = a;
		var rend = (SpriteRenderer)clone_name.GetComponent(typeof(SpriteRenderer));
		rend.sprite = name_arr[a];
		clone_name.transform.parent = clone.transform;
		clone.transform.parent = loop_A.transform;
		// Ch_clone_arr, Ch_price_clone_arr, price_arr and name_arr each need at least
		// Ch_arr.Length entries.
		Ch_clone_arr[a] = clone;
		Ch_price_clone_arr[a] = clone_price;
	}	
	// Runs after the loop because it reads both clone arrays.
	check_lock();
	   
        print(clone);

    }
	
	// Update is called once per frame
	public void Update () {
		TargetX =nowNum*-2;
		if (Mathf.Abs(TargetX -  gameObject.transform.position.x) > 0.05f){
				
		// Moves a tenth of the remaining gap per frame; from x 0 toward -2 that gives -0.2, then
		// -0.38, until within 0.05, when the else branch snaps to TargetX.
		var newX = gameObject.transform.position.x + (TargetX - gameObject.transform.position.x) / 10;
		var pos= gameObject.transform.position;
		pos.x = newX;
		gameObject.transform.position = pos;
		}
		else{
			var pos= gameObject.transform.position;
			pos.x = TargetX;
		gameObject.transform.position = pos;
		}
	}

		/// <summary>
		/// Blacks out every clone, then restores full colour to the one at nowNum.
		/// </summary>
		public void changCh () {
		Animator animator=null;
for(var a = 0; a < Ch_arr.Length; a++ ){
	
		
		animator = (Animator)Ch_clone_arr[a].GetComponent(typeof(Animator));
	    (animator.GetComponent(typeof( SpriteRenderer)) as SpriteRenderer).color = new Color(0,0,0,1);
}	
	animator = (Animator)Ch_clone_arr[nowNum].GetComponent(typeof(Animator));
	    (animator.GetComponent(typeof( SpriteRenderer)) as SpriteRenderer).color = new Color(1,1,1,1);
	    }
	    
	    
	    
		public void check_lock () {
			
			
		
		// Ch_lock_arr needs as many entries as Ch_clone_arr.
		for(var a = 0; a < Ch_clone_arr.Length; a++ ){
			if (!Ch_lock_arr[a]){
				(Ch_clone_arr[a].GetComponent(typeof( SpriteRenderer)) as SpriteRenderer).color = new Color(0,0,0,1);
				
			}
				else{
					// Unlocked characters lose their price label.
					Destroy(Ch_price_clone_arr[a]);
					(Ch_clone_arr[a].GetComponent(typeof( SpriteRenderer)) as SpriteRenderer).color = new Color(1,1,1,1);
				}
		}
	    
	    }
	    
}
