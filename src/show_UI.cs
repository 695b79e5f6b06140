/*
 * Shows the UI object when a click on this collider is released.
 */
using UnityEngine;

[System.Serializable]
public class show_UI : MonoBehaviour {

	public GameObject UI;
	
	
	public void Start () {
	}

	
	public void Update () {

	}
	

	public void OnMouseUp () {
			UI.SetActive(true);
			}
	
}
