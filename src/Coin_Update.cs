using UnityEngine;

public class Coin_Update : MonoBehaviour
{
	public GameObject showGold;

	// Use this for initialization
	public virtual void  Start ()
	{
	
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
	
	}

	/// <summary>
	/// Clicking the coin asks the gold display to count it.
	/// </summary>
	public virtual void OnMouseDown() {
		
		showGold.SendMessage("getCoinNum");
		
	}
	public virtual void Main(){}
}
