/*
 * In ch_3, moves the player 6 units against the sign of its x scale and then clamps x to [-3, 3].
 * Start looks up the Control_Move on "Control_obj".
 */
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
		this.Control_obj = GameObject.Find("Control_obj");
		this.Control_script = (Control_Move) this.Control_obj.GetComponent(typeof(Control_Move));
	}

	public virtual void Update()
	{
	}

	public virtual void ch_3()
	{
		// For example, x = 1 with scale 1 gives newX = -5, which the checks below clamp to -3. x =
		// 0 with scale -1 gives 6, which is clamped to 3.
		float newX = this.player.transform.position.x - 6 * this.player.transform.localScale.x;
		Vector3 position = this.player.transform.position;
		position.x = newX;
		this.player.transform.position = position;
		if (this.player.transform.position.x > 3)
		{
			Vector3 position2 = this.player.transform.position;
			position2.x = 3;
			this.player.transform.position = position2;
		}
		if (this.player.transform.position.x < -3)
		{
			Vector3 position3 = this.player.transform.position;
			position3.x = -3;
			this.player.transform.position = position3;
		}
	}

	public virtual void Main()
	{
	}
}
