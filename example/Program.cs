/*
 * The start: registers the scenes, loads Splash and plays the player's typed commands through the
 * engine stand-in until the input ends or the game quits. Log lines print as they happen.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// Printed for an unknown command or for arguments that fail to parse; click and press take an
	/// object's name or tag.
	/// </summary>
	const string Usage = "commands: wait SECONDS | click NAME | press NAME | release | down X Y | move X Y | up | key KEYCODE"
		+ " | focus on|off | pause on|off | type TEXT | enter | show | # comment";

	static void Main()
	{
		// Invariant culture makes numbers the game formats itself, such as the player's position
		// in Show, print with a dot whatever the machine's locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Scenes.Register();
		Engine.Load("Splash");
		string line;
		// One line is one command; the loop ends at the end of input, when ReadLine gives null, or
		// once the game asks to quit.
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
			Command(line);
	}

	/// <summary>One typed command; each input runs a frame so that the game sees it.</summary>
	public static void Command(string line)
	{
		// Splits into at most two parts, the command word and the rest, so "down 3 4" gives "down"
		// and "3 4".
		string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#"))
			return;
		string rest = words.Length > 1 ? words[1].Trim() : "";
		float x, y;
		KeyCode key;
		switch (words[0])
		{
			case "wait":
				if (float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out x))
					Engine.Run(x);
				else
					Console.WriteLine(Usage);
				break;
			case "click":
			case "press":
				// Looks the object up by name first and falls back to its tag.
				GameObject target = GameObject.Find(rest) ?? GameObject.FindGameObjectWithTag(rest);
				if (target == null)
				{
					Console.WriteLine("no active object named or tagged " + rest);
					break;
				}
				Engine.Press(target);
				// The frame after the press lets scripts see the button held; a click then
				// releases it and runs a second frame through the "release" command.
				Engine.Frame();
				if (words[0] == "click")
					Command("release");
				break;
			case "release":
			case "up":
				Engine.Release();
				Engine.Frame();
				break;
			case "down":
			case "move":
				string[] point = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
				if (point.Length != 2 || !float.TryParse(point[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
					|| !float.TryParse(point[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
				{
					Console.WriteLine(Usage);
					break;
				}
				if (words[0] == "down")
					Engine.MouseDown(x, y);
				else
					Engine.MouseMove(x, y);
				Engine.Frame();
				break;
			case "key":
				// Sends only a key-up, followed by one frame.
				if (Enum.TryParse(rest, out key))
				{
					Engine.KeyUp(key);
					Engine.Frame();
				}
				else
					Console.WriteLine("unknown key " + rest);
				break;
			case "focus":
				// Any argument other than "on" turns focus off; focus and pause run no frame of
				// their own.
				Engine.Focus(rest == "on");
				break;
			case "pause":
				Engine.Pause(rest == "on");
				break;
			case "type":
			case "enter":
				// "type" replaces the open keyboard's whole text and "enter" marks it done; each
				// then runs a frame so the script reads the change.
				if (Engine.Keyboard == null)
				{
					Console.WriteLine("no keyboard is open");
					break;
				}
				if (words[0] == "type")
					Engine.Keyboard.text = rest;
				else
					Engine.Keyboard.done = true;
				Engine.Frame();
				break;
			case "show":
				Show();
				break;
			default:
				Console.WriteLine(Usage);
				break;
		}
	}

	/// <summary>The scene, the time scale, the player and what a player would see on screen.</summary>
	static void Show()
	{
		Console.WriteLine("scene " + Application.loadedLevelName + ", time scale " + Time.timeScale.ToString("0.00", CultureInfo.InvariantCulture));
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		if (player != null)
			Console.WriteLine("  player at " + player.transform.position);
		// An object can print up to three lines: one each for an enabled Text, and for an enabled
		// SpriteRenderer or Image that has a sprite.
		foreach (GameObject g in Engine.Objects)
		{
			if (!Visible(g))
				continue;
			Text text = g.GetComponent<Text>();
			SpriteRenderer picture = g.GetComponent<SpriteRenderer>();
			Image image = g.GetComponent<Image>();
			if (text != null && text.enabled)
				Console.WriteLine("  text " + g.name + ": " + text.text);
			if (picture != null && picture.enabled && picture.sprite != null)
				Console.WriteLine("  sprite " + g.name + ": " + picture.sprite.name);
			if (image != null && image.enabled && image.sprite != null)
				Console.WriteLine("  image " + g.name + ": " + image.sprite.name);
		}
	}

	/// <summary>Active, and neither it nor a parent is scaled to nothing.</summary>
	static bool Visible(GameObject g)
	{
		if (!g.activeInHierarchy)
			return false;
		// Walks up to the root, so a zero x or y scale on any ancestor hides it, as with ResetTut
		// and the pause panel, which are built at scale zero.
		for (Transform t = g.transform; t != null; t = t.parent)
			if (t.localScale.x == 0 || t.localScale.y == 0)
				return false;
		return true;
	}
}
