/*
 * Counts whole seconds through a repeating "Timer" call and shows the count in time_txt.
 * Difficulty goes up as TimeNum passes the thresholds in diff_arr. Other scripts read TimeNum,
 * cancel "Timer" or set stopTime.
 */
using System;
using UnityEngine;

[Serializable]
public class GameTimer : MonoBehaviour
{
	public int TimeNum;

	public TextMesh time_txt;

	public int Difficulty;

	public int[] diff_arr;

	public int d_num;

	public float[] speed_arr;

	public bool stopTime;

	public GameTimer()
	{
	}

	public virtual void Start()
	{
		this.Difficulty = 1;
		this.TimeNum = 0;
		this.d_num = 0;
		this.time_txt.text = string.Empty + this.TimeNum;
		this.InvokeRepeating("Timer", 0, 1);
		this.stopTime = false;
	}

	public virtual void Timer()
	{
		// The text is written before the increment, so the first tick shows 0.
		this.time_txt.text = string.Empty + this.TimeNum;
		this.TimeNum = this.TimeNum + 1;
		// With diff_arr {10, 20}, tick 11 raises Difficulty to 2 and d_num to 1. Once the last
		// threshold is passed, d_num stays on the last index and every later tick raises
		// Difficulty again.
		if (this.TimeNum > this.diff_arr[this.d_num])
		{
			this.Difficulty = this.Difficulty + 1;
			this.d_num = this.d_num + 1;
			if (this.d_num > this.diff_arr.Length - 1)
			{
				this.d_num = this.diff_arr.Length - 1;
			}
		}
	}

	public virtual void Main()
	{
	}
}
