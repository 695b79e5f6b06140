/*
 * At start, tints Ch_A's SpriteRenderer opaque black, the colour show_Character uses for locked
 * characters.
 */
using UnityEngine;

[System.Serializable]
public class test : MonoBehaviour {
	
	
	public GameObject Ch_A;
	public Sprite Test;
	
	public void Start () {
		 (Ch_A.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color = new Color(0,0,0,1);
		
	}
	
	public void Update () {
		}
	}
