using System;
using UnityEngine;

[Serializable]
public class att_control : MonoBehaviour
{
	public float Delay_Time;

	public GameObject player;

	public GameObject Control_obj;

	public Control_Move Control_script;

	public att_control()
	{
	}

	public virtual void Start()
	{
		this.Control_obj = (GameObject) GameObject.Find("Control_obj");
		this.Control_script = (Control_Move) this.Control_obj.GetComponent(typeof(Control_Move));
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// Moves the player 6 units against its facing sign. For example, x = 1 with scale 1 moves to
	/// -5, which is then clamped to -3.
	/// </summary>
	public virtual void ch_3()
	{
		float num = this.player.transform.position.x - (float) 6 * this.player.transform.localScale.x;
		Vector3 position = this.player.transform.position;
		float num2;
		position.x = num2 = num;
		Vector3 vector;
		this.player.transform.position = vector = position;
		// This clamp uses ±3, which is narrower than the ±3.2 limit in Play_Control.
		bool flag = this.player.transform.position.x <= (float) 3;
		if (!flag)
		{
			int num3 = 3;
			Vector3 position2 = this.player.transform.position;
			float num4;
			position2.x = num4 = num3;
			Vector3 vector2;
			this.player.transform.position = vector2 = position2;
		}
		bool flag2 = this.player.transform.position.x >= (float) -3;
		if (!flag2)
		{
			int num5 = -3;
			Vector3 position3 = this.player.transform.position;
			float num6;
			position3.x = num6 = num5;
			Vector3 vector3;
			this.player.transform.position = vector3 = position3;
		}
	}

	public virtual void Main()
	{
	}
}
