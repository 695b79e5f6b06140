/*
 * On mouse press, saves the coin key as ShowGold.Gold_Num plus coin_Num.
 */
using UnityEngine;

[System.Serializable]
public class test_coin : MonoBehaviour {
	public int coin_Num;
	
	public void Start () {
	}
	
	public void Update () {
		}
	
	public void OnMouseDown () {
			PlayerPrefs.SetInt("coin" , ShowGold.Gold_Num +coin_Num);
			}
}
