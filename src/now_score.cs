/*
 * Copies the shared ShowScore.Score_Num into now_Score every frame and shows it in txt.
 */
using System;
using UnityEngine;

[Serializable]
public class now_score : MonoBehaviour
{
	public int now_Score;

	public TextMesh txt;

	public now_score()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		this.now_Score = ShowScore.Score_Num;
		this.txt.text = string.Empty + this.now_Score;
	}

	public virtual void Main()
	{
	}
}
