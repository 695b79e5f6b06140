using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test plays the game through the host, with its own PlayerPrefs file and fresh statics.</summary>
public abstract class Play : IDisposable
{
	protected Host host;
	protected readonly StringWriter output = new StringWriter();
	readonly string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");

	protected Play()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS", prefs);
		Console.SetOut(output);
		Restart();
	}

	/// <summary>A new run of the game from the logo, with the scripts' shared values as a new run has them.</summary>
	protected void Restart()
	{
		ShowScore.Score_Num = 0;
		ShowMP.MP_Num = 0;
		showHP.HP_Num = 100;
		ShowGold.Gold_Num = 0;
		change_color.att_Switch = false;
		host = new Host();
	}

	public void Dispose()
	{
		File.Delete(prefs);
		Assert.Empty(Engine.errors);
	}

	protected static GameObject Find(string name) => GameObject.Find(name);

	protected static T Get<T>(string name) where T : Component => Find(name).GetComponent<T>();

	protected static float X(string name) => Find(name).transform.position.x;

	protected void ToMain() => host.Wait(2.5f);

	protected void ToSelect()
	{
		ToMain();
		host.Click("Start_btn");
		host.Wait(0.3f);
	}

	/// <summary>Unlocks the character by its saved flag, selects it and fights, in a new run.</summary>
	protected void ToFight(int ch)
	{
		Restart();
		PlayerPrefs.SetInt("ch_" + ch, 1);
		ToSelect();
		for (int i = 0; i < ch; i++)
			host.Click("Next_btn");
		host.Click("Fight");
		host.Wait(0.02f);
	}
}
