/*
 * Handles the Escape key for each scene index. Start finds that scene's panel and hides it. Update
 * then opens the exit panel, closes the store first if it is open, pauses the game by setting
 * timeScale to 0, or returns to "Main" after removing the background music.
 */
using UnityEngine;

public class Escape : MonoBehaviour
{
	public GameObject OutUI;
	public GameObject Stores_UI;
	public GameObject BG_sound;
	public static bool show_Stores;
	
	
	// Use this for initialization
	public virtual void  Start ()
	{
		// Find only sees active objects, so each panel must start active and is hidden here after
		// it is looked up.
		if(Application.loadedLevel == 1)
		{
			OutUI = GameObject.Find("OutUI");
			OutUI.SetActive(false);
		}
		
		if(Application.loadedLevel == 2)
		{
			show_Stores = false;

			OutUI = GameObject.Find("backUI");
			OutUI.SetActive(false);

			Stores_UI = GameObject.Find("Stores_UI");
			Stores_UI.SetActive(false);

		}
		
		if(Application.loadedLevel == 3)
		{
			OutUI = GameObject.Find("StopUI");
			OutUI.SetActive(false);
		}
		if(Application.loadedLevel == 4)
		{
			BG_sound = GameObject.Find("BG_sound");

		}
	
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{			
		    if(Application.loadedLevel == 1)
		    OutUI.SetActive(true);
			
			// The else belongs to the inner if: with the store open, Escape only closes the store,
			// and the next press opens the exit panel.
			if(Application.loadedLevel == 2)
			if(show_Stores == true){
				Stores_UI.SetActive(false);
				show_Stores = false;
			}else
			OutUI.SetActive(true);
			
			if(Application.loadedLevel == 3){
				OutUI.SetActive(true); 
			    // A timeScale of 0 stops FixedUpdate and Time.deltaTime movement until other code
			    // sets it back.
			    Time.timeScale = 0;
			}
			
			if(Application.loadedLevel == 4){
				Destroy(BG_sound);
				Application.LoadLevel("Main");
			}
		}
	
	}
	public virtual void Main(){}
}
