using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// The engine's part: builds the scenes (Scenes.cs), steps frames and takes typed commands, one a line:
/// wait S, click NAME [N], press NAME [N], release, key Escape, show.
/// </summary>
public class Host
{
	GameObject pressed;

	/// <summary>Starts at scene 0.</summary>
	public Host()
	{
		Engine.Start(Scenes.Table);
	}

	public static void Main()
	{
		var host = new Host();
		string line;
		while (!Engine.hasQuit && (line = Console.ReadLine()) != null)
			host.Command(line);
	}

	public void Command(string line)
	{
		var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		int n = w.Length > 2 && int.TryParse(w[2], out var i) ? i : 1;
		switch (w.FirstOrDefault())
		{
			case "wait" when w.Length > 1: Wait(float.Parse(w[1], CultureInfo.InvariantCulture)); break;
			case "click" when w.Length > 1: Click(w[1], n); break;
			case "press" when w.Length > 1: Press(w[1], n); break;
			case "release": Release(); break;
			case "key" when w.Length > 1 && Enum.TryParse<KeyCode>(w[1], out var k): Key(k); break;
			case "show": Console.Write(Show()); break;
			case null: break;
			default: Console.WriteLine("commands: wait S, click NAME [N], press NAME [N], release, key Escape, show"); break;
		}
	}

	/// <summary>Runs that many seconds of frames.</summary>
	public void Wait(float seconds)
	{
		for (int f = (int)Math.Round(seconds / Engine.Step); f > 0 && !Engine.hasQuit; f--)
			Engine.Frame();
	}

	/// <summary>Mouse down on the N-th active object of that name, one frame, mouse up on it, one frame.</summary>
	public bool Click(string name, int n = 1)
	{
		if (!Press(name, n))
			return false;
		Release();
		return true;
	}

	public bool Press(string name, int n = 1)
	{
		pressed = Engine.shown.Where(o => o.name == name).Skip(n - 1).FirstOrDefault();
		if (pressed == null)
		{
			Console.WriteLine($"no {name} is shown");
			return false;
		}
		Engine.Frame(mouseDown: pressed);
		return true;
	}

	public void Release()
	{
		var up = pressed;
		pressed = null;
		Engine.Frame(mouseUp: up);
	}

	public void Key(KeyCode key) => Engine.Frame(pressed: key);

	/// <summary>The screen in text: the scene, then each active object with what it shows.</summary>
	public string Show()
	{
		var s = new StringBuilder($"{Engine.loadedScene} ({Application.loadedLevel})\n");
		foreach (var o in Engine.shown.Where(o => o.transform.parent == null))
			Show(o, "", s);
		return s.ToString();
	}

	static void Show(GameObject o, string indent, StringBuilder s)
	{
		var t = o.transform;
		s.Append($"{indent}{o.name} {t.position}");
		if (o.GetComponent<TextMesh>() is TextMesh text)
			s.Append($" \"{text.text}\"");
		if (o.GetComponent<SpriteRenderer>() is SpriteRenderer sr)
			s.Append($" colour {sr.color * sr.material.color}");
		if (t.localScale.x != 1)
			s.Append($" scale {t.localScale.x:0.##}");
		if (o.GetComponent<Animator>() is Animator a)
		{
			if (a.lastTrigger != null)
				s.Append($" trigger {a.lastTrigger}");
			foreach (var b in a.bools.Where(b => b.Value))
				s.Append(" " + b.Key);
		}
		s.Append('\n');
		foreach (var child in Engine.shown.Where(c => c.transform.parent == t))
			Show(child, indent + "  ", s);
	}
}
