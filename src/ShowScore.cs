/*
 * Shows the shared static Score_Num in txt every frame. Other scripts reset it to 0 when scenes
 * change.
 */
using System;
using UnityEngine;

[Serializable]
public class ShowScore : MonoBehaviour
{
	[NonSerialized]
	public static int Score_Num;

	public TextMesh txt;

	public ShowScore()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		this.txt.text = string.Empty + ShowScore.Score_Num;
	}

	public virtual void Main()
	{
	}
}
