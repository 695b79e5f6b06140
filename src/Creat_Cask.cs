/*
 * Spawns a cask every fireRate seconds while showHP.HP_Num is above 0. The object's name sets the
 * x scale of each cask, and Cask_Move turns that scale into its travel direction.
 */
using UnityEngine;

public class Creat_Cask : MonoBehaviour
{
	public GameObject Cask;
	public int fireRate;
	private float nextFire;
	public int Direction;
	
	public Creat_Cask()
	{
		// Seconds between spawns. nextFire starts at 0, so the first cask appears on the first
		// frame after time 0.
		fireRate = 5;		
	}

	// Use this for initialization
	public virtual void  Start ()
	{
		if(this.gameObject.name == "Emitter_R")
		Direction = 1;
		if(this.gameObject.name == "Emitter_L")
		Direction = -1;	
	
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		if(Time.time > nextFire && showHP.HP_Num > 0)
		{
			nextFire = Time.time + fireRate;
			var theCask = Instantiate(Cask,transform.position,transform.rotation) as GameObject;
			var caskScale = theCask.transform.localScale;
			// Emitter_R gives 1, so the cask moves left, and Emitter_L gives -1. With any other
			// name Direction stays 0, which gives a zero-width cask with zero speed.
			caskScale.x = Direction;		
			theCask.transform.localScale = caskScale;
		}
	}
	public virtual void Main(){}
}
