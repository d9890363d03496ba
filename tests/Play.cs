/*
 * What every test shares: the example's scenes, quiet logging, and a fresh start (PlayerPrefs,
 * log, time) before each test. The game keeps static state, so tests run one at a time.
 */
using System;
using System.Net;
using System.Net.Sockets;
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

	/// <summary>A loopback port that nothing listens on once this returns.</summary>
	protected static int FreePort()
	{
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		return port;
	}

	protected Play()
	{
		Do("up", "move 640 360");
		PlayerPrefs.DeleteAll();
		Engine.Log.Clear();
		Engine.QuitRequested = false;
		Time.timeScale = 1;
		Time.fixedDeltaTime = 0.02f;
		Environment.SetEnvironmentVariable("WWW_ORIGIN", "http://127.0.0.1:" + FreePort());
	}

	/// <summary>Typed commands, as a player gives them to the example.</summary>
	protected static void Do(params string[] commands)
	{
		foreach (string command in commands)
			Program.Command(command);
	}

	protected static GameObject Find(string name) { return GameObject.Find(name); }
	protected static string Sprite(string name) { return Find(name).GetComponent<SpriteRenderer>().sprite.name; }
	protected static string Shown(string label) { return Find(label).GetComponent<UnityEngine.UI.Text>().text; }
	protected static GameObject Player { get { return GameObject.FindGameObjectWithTag("Player"); } }
	protected static Vector3 At { get { return Player.transform.position; } }

	/// <summary>The PlayerPrefs of a player who has done every tutorial step.</summary>
	protected static void Returning()
	{
		foreach (string step in new[] { "CollectPlasma", "WeaponUpgrade", "TapToHit", "TapAndHoldLeft", "TapAndHoldRight", "TapToEscape", "Release", "TapArrowLeft", "TapArrowRight" })
			PlayerPrefs.SetInt("tutComplete_" + step, 1);
		foreach (string key in new[] { "blockLeftMove", "blockRightMove", "blockEscape", "blockHit", "blockArrowLeft_Move", "blockArrowRight_Move" })
			PlayerPrefs.SetInt(key, 1);
	}

	/// <summary>GameScene with the control that the Input screen sets.</summary>
	protected static void StartRun(bool tap)
	{
		InputType.tapFlag = tap;
		InputType.swapFlag = !tap;
		SwapControl.moveLeft = SwapControl.moveRight = false;
		Engine.Load("GameScene");
		Engine.Frame();
	}

	/// <summary>Taps the screen point where the main camera sees the world point.</summary>
	protected static void Tap(Vector3 world)
	{
		Vector3 d = world - Find("Main Camera").transform.position;
		float scale = 360 / Mathf.Tan(30 * Mathf.Deg2Rad);
		Do(FormattableString.Invariant($"down {640 + d.x / d.z * scale} {360 + d.y / d.z * scale}"), "up");
	}

	/// <summary>Moves the player ahead along its lane, past what lies between.</summary>
	protected static void Teleport(float z)
	{
		Player.transform.position = new Vector3(At.x, At.y, z);
		Engine.Frame();
	}

	/// <summary>Holds left, and from z 392 on into the left lane's gap at 400, which ends the run.</summary>
	protected static void Fall()
	{
		Do("down 200 360", "wait 1");
		Teleport(392);
		Until(() => GameOver.gameOver, 2);
		Do("up");
	}

	/// <summary>Plays frames until the condition holds, failing after that many seconds.</summary>
	protected static void Until(Func<bool> condition, float seconds = 10)
	{
		for (int frames = (int)(seconds * 60); !condition(); frames--)
		{
			Assert.True(frames > 0, "the game did not get there in " + seconds + " s");
			Engine.Frame();
		}
	}
}
