/*
 * On mouse release, sets Escape.show_Stores, then activates the UI object.
 */
using UnityEngine;

[System.Serializable]
public class show_stores : MonoBehaviour {

	public GameObject UI;
	
	public void Start () {
	}

	public void Update () {

	}
	

	public void OnMouseUp () {
		Escape.show_Stores=true;
			UI.SetActive(true);
			}
}
