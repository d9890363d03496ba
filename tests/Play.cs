/*
 * What every test shares: the example's scenes, quiet logging, and a fresh start (PlayerPrefs,
 * log, time) before each test. The game keeps static state, so tests run one at a time.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play
{
	static Play()
	{
		Scenes.Register();
		Engine.Echo = false;
	}

	protected Play()
	{
		PlayerPrefs.DeleteAll();
		Engine.Log.Clear();
		Engine.QuitRequested = false;
		Time.timeScale = 1;
		Time.fixedDeltaTime = 0.02f;
	}

	/// <summary>Typed commands, as a player gives them to the example.</summary>
	protected static void Do(params string[] commands)
	{
		foreach (string command in commands)
			Program.Command(command);
	}

	protected static GameObject Find(string name) { return GameObject.Find(name); }
	protected static string Sprite(string name) { return Find(name).GetComponent<SpriteRenderer>().sprite.name; }
}
