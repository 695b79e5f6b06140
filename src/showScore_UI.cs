/*
 * At Start, finds GameOverUI and loading and turns both off.
 */
using System;
using UnityEngine;

[Serializable]
public class showScore_UI : MonoBehaviour
{
	public GameObject GameOverUI;

	public GameObject loading_UI;

	public showScore_UI()
	{
	}

	public virtual void Awake()
	{
	}

	public virtual void Start()
	{
		// GameObject.Find only sees active objects, so both must start active. Once turned off,
		// Find can no longer locate them.
		this.GameOverUI = GameObject.Find("GameOverUI");
		this.loading_UI = GameObject.Find("loading");
		this.GameOverUI.SetActive(false);
		this.loading_UI.SetActive(false);
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
