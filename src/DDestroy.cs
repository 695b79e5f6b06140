using UnityEngine;

public class DDestroy : MonoBehaviour
{

	public virtual void Awake()
	{

	}
	// Use this for initialization
	public virtual void  Start ()
	{	print( "now" + Application.loadedLevel);
		
		// Kept across the first scenes, index 2 or below; removed once a scene above 2 loads.
		if(Application.loadedLevel > 2)
		Destroy(transform.gameObject);
		else
		DontDestroyOnLoad(transform.gameObject);

	}

	// Update is called once per frame
	public virtual void  Update ()
	{
	
	}
	public virtual void Main(){}
}
