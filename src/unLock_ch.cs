/*
 * On click release, buys the character at the static ch_Num if show_Character on the object named
 * ch still has it locked and the coin balance covers its price. A purchase deducts the price,
 * saves coins and the Ch_arr key, refreshes check_lock, hides the Figth_btn lock UI and increments
 * player_Num; a low balance shows message 2.
 */
using UnityEngine;

[System.Serializable]
public class unLock_ch : MonoBehaviour {

	 [System.NonSerialized] public static int ch_Num;
	public int player_Num;
	public int Gold_Num;
	public GameObject lock_obj;
	public show_Character lock_script;
	public GameObject buy_obj;
	public Figth_btn buy_script;
	public string[] Ch_arr;
	

	
	
	public void Start () {
		player_Num = PlayerPrefs.GetInt("player_Num");
		// Found by name once, so the ch and Fight objects must exist when Start runs.
		lock_obj = GameObject.Find("ch");
		lock_script = lock_obj.GetComponent(typeof(show_Character)) as show_Character;
		buy_obj =GameObject.Find("Fight");
		buy_script = buy_obj.GetComponent(typeof(Figth_btn)) as Figth_btn;
	
	}

	public void Update () {
			// Re-read every frame so OnMouseUp uses the latest saved balance.
			Gold_Num = PlayerPrefs.GetInt("coin");

	}
	
	public void OnMouseDown () {
		print(ch_Num);
		}

	public void OnMouseUp () {
				if (!lock_script.Ch_lock_arr[ch_Num]){
					if (Gold_Num >= lock_script.price_arr[ch_Num]){
						// E.g. 500 coins and a price of 300 leave 200 saved.
						Gold_Num = Gold_Num - lock_script.price_arr[ch_Num];
						lock_script.Ch_lock_arr[ch_Num] = true;
						PlayerPrefs.SetInt("coin" , Gold_Num);
						PlayerPrefs.SetInt(Ch_arr[ch_Num] , 1);
						lock_script.check_lock();
						buy_script.lock_UI.SetActive(false);
						player_Num = player_Num +1;
						PlayerPrefs.SetInt("player_Num" , player_Num);
					}
					else{
						buy_script.Message_num = 2;
						buy_script.showMessage();
					}
				}
				
				}
}
