/*
 * Loads the saved "coin" count into the static Gold_Num and shows it every frame. Other scripts
 * change and save Gold_Num.
 */
using System;
using UnityEngine;

[Serializable]
public class ShowGold : MonoBehaviour
{
	[NonSerialized]
	public static int Gold_Num;

	public TextMesh txt;

	public ShowGold()
	{
	}

	public virtual void Start()
	{
		this.getCoinNum();
	}

	public virtual void Update()
	{
		this.txt.text = string.Empty + ShowGold.Gold_Num;
	}

	public virtual void getCoinNum()
	{
		// PlayerPrefs.GetInt returns 0 when "coin" was never saved.
		ShowGold.Gold_Num = PlayerPrefs.GetInt("coin");
	}

	public virtual void Main()
	{
	}
}
