/*
 * Lays out one clone per Ch_arr entry two units apart under loop_A, plus a copy of the first entry
 * after the end and of the last entry at x -2, then eases this object each frame toward x =
 * nowNum*-2. shownNum keeps the previous frame's nowNum so the reset for index -1 happens only on
 * the frame it changes.
 */
using UnityEngine;

[System.Serializable]
public class show_Character2 : MonoBehaviour {

	public GameObject[] Ch_arr;
	public GameObject[] Ch_clone_arr;
	public GameObject loop_A;
	[System.NonSerialized] public static int nowNum;
	public float TargetX ;
	private int shownNum;
	
	
		public void Start () {
	
		nowNum = 0;
		for(var a = 0; a < Ch_arr.Length; a++ ){
		var clone = (GameObject)Instantiate(Ch_arr[a] , new Vector3(a*2 , -1 , 0) , Quaternion.identity);
		clone.transform.parent = loop_A.transform;
	}	
	   
        var clone2 = (GameObject)Instantiate(Ch_arr[0] , new Vector3(Ch_arr.Length *2 , -1 , 0) , Quaternion.identity);
        var clone3 = (GameObject)Instantiate(Ch_arr[Ch_arr.Length - 1] , new Vector3(-2 , -1 , 0) , Quaternion.identity);
        clone2.transform.parent = loop_A.transform;
        clone3.transform.parent = loop_A.transform;
    }

	// Update is called once per frame
	public void Update () {
		TargetX =nowNum*-2;
		if (Mathf.Abs(TargetX -  gameObject.transform.position.x) > 0.05f){
			// When the index turns to -1 the row is first set to x -4, once, so it eases in from there.
			if(nowNum == -1 && shownNum != -1){
				var pos= gameObject.transform.position;
			pos.x = -4;
			gameObject.transform.position = pos;
			}
				
		// For nowNum -1, TargetX is 2, so from x -4 the next x is -4 + 6/10 = -3.4.
		var newX = gameObject.transform.position.x + (TargetX - gameObject.transform.position.x) / 10;
		var pos2= gameObject.transform.position;
		pos2.x = newX;
		gameObject.transform.position = pos2;
		}
		else{
			var pos= gameObject.transform.position;
			pos.x = TargetX;
		gameObject.transform.position = pos;
		}
		// Recorded after moving, so the check for -1 above compares against last frame's index.
		shownNum = nowNum;
	}
}
