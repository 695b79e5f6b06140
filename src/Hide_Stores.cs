using UnityEngine;

public class Hide_Stores : MonoBehaviour
{	
	public GameObject UI;
		
	public bool startF;

	// Use this for initialization
	public virtual void  Start ()
	{
		if(startF == true)
		UI.SetActive(false);
					
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
	
	}
	
	/// <summary>
	/// Closing the shop also clears the flag Escape uses to decide what Back does.
	/// </summary>
	public virtual void OnMouseUp(){
		
		
		
		Escape.show_Stores = false;

		UI.SetActive(false);
		
	}
	public virtual void Main(){}
}
