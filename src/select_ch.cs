/*
 * Next_btn and Back_btn step the static show_Character.nowNum through 0 to ch_Num − 1 and log the
 * result.
 */
using System;
using UnityEngine;

[Serializable]
public class select_ch : MonoBehaviour
{
	public select_ch()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseDown()
	{
		if (this.name == "Next_btn")
		{
			// With ch_Num = 3, Next stops at 2 and Back stops at 0. Objects with any other name
			// change nothing and only log.
			if (show_Character.nowNum < show_Character.ch_Num - 1)
			{
				show_Character.nowNum = show_Character.nowNum + 1;
			}
		}
		if (this.name == "Back_btn")
		{
			if (show_Character.nowNum > 0)
			{
				show_Character.nowNum = show_Character.nowNum - 1;
			}
		}
		print(show_Character.nowNum);
	}

	public virtual void Main()
	{
	}
}
