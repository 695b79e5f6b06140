using UnityEngine;

/// <summary>
/// Removes its object after the set time.
/// </summary>
public class Destroy : MonoBehaviour
{	
	public float time;

	// Use this for initialization
	public virtual void  Start ()
	{
		// With time 0 the object is removed at the end of the current frame.
		Destroy(gameObject, time);
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
	
	}
	public virtual void Main(){}
}
