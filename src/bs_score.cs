/*
 * Keeps the best score saved under "Best_Score" and shows it every frame. The saved value is
 * updated whenever the current score beats it.
 */
using System;
using UnityEngine;

[Serializable]
public class bs_score : MonoBehaviour
{
	public int bs_Score;

	public TextMesh txt;

	public bs_score()
	{
	}

	public virtual void Start()
	{
		this.bs_Score = PlayerPrefs.GetInt("Best_Score");
	}

	public virtual void Update()
	{
		if (ShowScore.Score_Num > this.bs_Score)
		{
			// Saving only when beaten means a lower score never overwrites the saved best.
			PlayerPrefs.SetInt("Best_Score", ShowScore.Score_Num);
			this.bs_Score = PlayerPrefs.GetInt("Best_Score");
		}
		this.txt.text = string.Empty + this.bs_Score;
	}

	public virtual void Main()
	{
	}
}
