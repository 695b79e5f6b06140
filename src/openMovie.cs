/*
 * After waitTime seconds from Start, fades the first child Renderer's material out, then destroys
 * this object.
 */
using UnityEngine;

[System.Serializable]
public class openMovie : MonoBehaviour {

public float startTime;
private float alpha  = 255.0f;
public float waitTime = 1;
	public void Start () {
	startTime = Time.time;
	}

	public void Update () {
	if (Time.time - startTime > waitTime){
		var target = (Renderer)gameObject.GetComponentInChildren(typeof(Renderer));
		// Alpha runs on a 0 to 255 scale, dropping 5 per frame, so the fade takes 51 frames.
		alpha -= 5.0f;
		var color = target.material.color;
		color.a = alpha/255.0f;
		target.material.color = color;
		if (target.material.color.a <= 0)
		Destroy(gameObject);
	}
	}
}
