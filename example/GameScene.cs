/*
 * Builds GameScene: the player, camera, HUD, pause and arrow buttons, the tile and gate prefabs of
 * PlaneDataBase, the two starting tiles with the tutorial and one of every obstacle, a gate ahead
 * and the game-over screen. Lanes run along +z at x -2.73, 0.63 and 3.79 on a floor whose top is
 * at y -1. Layers: 9 obstacles, 10 solid assets (floors), 11 solid obstacles, 12 the player, 13 the
 * gate's level trigger, 15 the plasma balls.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	const float Left = -2.73f, Centre = 0.63f, Right = 3.79f;
	const int ObstacleLayer = 9, SolidAssetLayer = 10, SolidObstacleLayer = 11, PlayerLayer = 12, LevelTriggerLayer = 13, WeaponLayer = 15;

	/// <summary>An object at world x and y, and z counted from its parent's z.</summary>
	static GameObject Piece(string name, GameObject parent, float x, float y, float z, string tag = "Untagged", int layer = 0)
	{
		GameObject g = Make(name, parent, tag, layer);
		g.transform.position = new Vector3(x, y, (parent == null ? 0 : parent.transform.position.z) + z);
		return g;
	}

	static GameObject Box(GameObject g, float width, float height, float depth, bool trigger = false)
	{
		Collider box = g.AddComponent<Collider>();
		box.size = new Vector3(width, height, depth);
		box.isTrigger = trigger;
		return g;
	}

	static Rigidbody Body(GameObject g, bool kinematic, bool gravity)
	{
		Rigidbody body = g.AddComponent<Rigidbody>();
		body.isKinematic = kinematic;
		body.useGravity = gravity;
		return body;
	}

	static Sprite[] Arts(params string[] names)
	{
		return System.Array.ConvertAll(names, Art);
	}

	static void BuildGameScene()
	{
		GameObject camera = Piece("Main Camera", null, Centre, 2.47f, -7, "MainCamera");
		Camera mainCamera = camera.AddComponent<Camera>();
		Piece("ScreenShotCamera", camera, Centre, 2.47f, 0).AddComponent<Camera>().enabled = false;
		GameObject player = BuildPlayer(mainCamera);
		camera.AddComponent<CameraFollow>().Target = player.transform;
		camera.AddComponent<CameraVibration>();

		// Before the HUD: PlasmaCountText zeroes the plasma once the game is over, and GameOver
		// reads it first to tell a fall or lost hearts from running out.
		GameOver gameOver = Make("GameOver").AddComponent<GameOver>();
		GameObject hud = BuildHud();
		GameObject pause = Make("PauseButton");
		pause.AddComponent<PauseButton>().sprite = Pressable(pause, "Pause");
		GameObject pauseMenu = Make("PauseMenu");
		pauseMenu.AddComponent<PauseMenu>();
		Picture(Make("PauseBG", pauseMenu), "PausedMenu").transform.localScale = Vector3.zero;
		// After PauseMenu, so that slow motion's time scale stands in the frames it runs.
		GameObject manager = Make("GameManager");
		manager.AddComponent<TimeSpend>();
		manager.AddComponent<SlowMotion>();
		foreach (string arrow in new[] { "LeftMove", "RightMove" })
		{
			GameObject button = Make(arrow, null, arrow);
			button.AddComponent<MoveInput>().sprite = Pressable(button, arrow);
			button.AddComponent<Animator>();
		}
		Make("SwapControl").AddComponent<SwapControl>();

		gameOver.mainCamera = mainCamera;
		gameOver.GaneshOnly = player.transform.GetChild(0).gameObject;
		gameOver.HUD = hud;
		gameOver.pauseButton = pause;

		PlaneDataBase planes = Make("PlaneDataBase").AddComponent<PlaneDataBase>();
		planes.Level_2_Asset_Exterior = new GameObject[13];
		for (int i = 0; i < 13; i++)
			planes.Level_2_Asset_Exterior[i] = Engine.Prefab(Furnish(Tile("Exterior_" + i, 0), i));
		planes.Level_2_Asset_Interior = new GameObject[5];
		for (int i = 0; i < 5; i++)
			planes.Level_2_Asset_Interior[i] = Engine.Prefab(Furnish(Tile("Interior_" + i, 0), i + 3));
		planes.Level_2_Asset_Transition = new[] { Engine.Prefab(Transition("Transition_IntToExt", 0)), Engine.Prefab(Transition("Transition_ExtToInt", 0)) };
		Make("DoorDataBase");

		BuildStartingTiles();
		// PlaneRepeat leaves a 100-long gap after the first `module` tiles for this gate.
		Transition("Transition_Start", 1650);
		BuildGameOverScreen(mainCamera);
		Make("Ads").AddComponent<LoadAds>();
	}

	static GameObject BuildPlayer(Camera mainCamera)
	{
		GameObject player = Piece("Player", null, Centre, -1.03f, 0, "Player", PlayerLayer);
		player.AddComponent<Rigidbody>();
		player.AddComponent<Collider>().center = new Vector3(0, 1, 0.3f);
		player.GetComponent<Collider>().size = new Vector3(1, 2, 1.6f);
		player.AddComponent<Animator>();
		player.AddComponent<AudioSource>();
		AudioGanesh sounds = player.AddComponent<AudioGanesh>();
		foreach (FieldInfo field in typeof(AudioGanesh).GetFields())
			if (field.FieldType == typeof(AudioClip))
				field.SetValue(sounds, new AudioClip { name = field.Name });
		player.AddComponent<LaneAndRunMotion>().cameraMain = mainCamera;
		Hit hit = player.AddComponent<Hit>();
		player.AddComponent<SwapMotion>();
		player.AddComponent<LevelDistanceDetector>().triggerLevel = 1 << LevelTriggerLayer;

		Piece("GaneshOnly", player, Centre, -1.03f, 0).AddComponent<Animator>();
		GameObject trigger = Box(Piece("GaneshTrigger", player, Centre, -0.03f, 0, "Untagged", PlayerLayer), 1, 2, 1, true);
		Body(trigger, true, false);
		trigger.AddComponent<GaneshTrigger>().mainCamera = mainCamera;
		GameObject gun = Piece("Gun", player, Centre + 0.91f, 0.66f, 0.6f);
		gun.AddComponent<GaneshGun>();
		gun.AddComponent<GunController>();
		GameObject wall = Box(Piece("WallOfDestruction", player, Centre, 0.5f, -8), 16, 7, 1, true);
		Body(wall, true, false);
		wall.AddComponent<WallOfDestruction>();

		hit.cameraMain = mainCamera;
		hit.GUN_Trans = hit.GaneshGunTrans = gun.transform;
		hit.ObstacleLayer = 1 << ObstacleLayer;
		hit.SolidAsset = 1 << SolidAssetLayer;
		hit.SolidObstacle = 1 << SolidObstacleLayer;
		hit.Weapon = new[] { PlasmaBall("PlasmaBall"), PlasmaBall("DoublePlasmaBall"), PlasmaBall("TriplePlasmaBall") };
		return player;
	}

	/// <summary>A weapon prefab: the ball with its shock wave as a grandchild.</summary>
	static Transform PlasmaBall(string name)
	{
		GameObject ball = Box(Make(name, null, "Weapon", WeaponLayer), 1, 1, 1);
		Body(ball, true, false);
		ball.AddComponent<PlasmaBall>();
		GameObject wave = Make("BlastWave", Make("Blast", ball));
		wave.AddComponent<ParticleSystem>();
		wave.AddComponent<ShockWaveDestruction>();
		return Engine.Prefab(ball).transform;
	}

	/// <summary>The HUD's child order: GameScore reads its sibling 2, the multiplier image.</summary>
	static GameObject BuildHud()
	{
		GameObject hud = Make("HUD");
		Label(Make("PlasmaCount", hud)).gameObject.AddComponent<PlasmaCountText>();
		GameScore score = Label(Make("Score", hud)).gameObject.AddComponent<GameScore>();
		score.multiplierSprite = Arts("Multiplier_x1", "Multiplier_x2", "Multiplier_x3");
		Make("Multiplier", hud).AddComponent<Image>();

		Health health = Make("Health", hud).AddComponent<Health>();
		health.FullHeart = Art("FullHeart");
		health.HalfHeart = Art("HalfHeart");
		health.EmptyHeart = Art("EmptyHeart");
		health.Hearts = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			health.Hearts[i] = Make("Heart" + (i + 1), health.gameObject);
			health.Hearts[i].AddComponent<SpriteRenderer>().sprite = health.FullHeart;
			Make("Cover", health.Hearts[i]).AddComponent<Animator>();
		}

		// PlasmaGunScript reads child 1's children: the metre's alpha, then the low-ammo image.
		GameObject gun = Make("PlasmaGun", hud);
		Picture(Make("PlasmaIcon", gun), "PlasmaIcon");
		GameObject metre = Make("Metre", gun);
		Make("MetreAlpha", metre).AddComponent<Animator>();
		GameObject lowAmmo = Make("LowAmmo", metre);
		lowAmmo.AddComponent<Image>().sprite = Art("LowAmmo");
		lowAmmo.AddComponent<Animator>();
		PlasmaGunScript popups = gun.AddComponent<PlasmaGunScript>();
		popups.PowerMetre = Engine.Prefab(Picture(Make("PowerMetre"), "PowerMetrePopup").gameObject).transform;
		popups.PlasmaText = Engine.Prefab(Label(Make("PlasmaText"), "+5").gameObject).transform;
		GameObject scoreText = Make("ScoreText");
		Label(Make("ScoreValue", scoreText));
		popups.ScoreText = Engine.Prefab(scoreText).transform;

		Make("CircularMetre", hud).AddComponent<CircularMetre>();
		GameObject glow = Make("CircularMetreGlow", hud);
		glow.AddComponent<Animator>();
		glow.AddComponent<CircularMetreGlow>();
		GameObject bar = Picture(Make("LevelBar", hud), "LevelMarker").gameObject;
		bar.transform.localPosition = new Vector3(-2.3f, 0, 0);
		bar.AddComponent<LevelBar>();
		Make("NiceShot", hud, "NiceShot").AddComponent<Animator>();
		Picture(Make("ArrowIndicationEnemy", hud), "EnemyArrow", false);
		return hud;
	}

	/// <summary>
	/// A 300-long tile whose root is at its start: the floor, then the PlaneRepeat trigger as the
	/// root's grandchild.
	/// </summary>
	static GameObject Tile(string name, float z)
	{
		GameObject root = Piece(name, null, 1, -2.8f, z);
		Box(Piece("Floor", root, Centre, -1.5f, 150, "Untagged", SolidAssetLayer), 10, 1, 300);
		Box(Piece("PlaneRepeat", Piece("Plane", root, Centre, 0, 0), Centre, 4, 160), 12, 12, 1, true).AddComponent<PlaneRepeat>();
		return root;
	}

	/// <summary>A prefab tile's lamps and the obstacles that its kind picks.</summary>
	static GameObject Furnish(GameObject root, int kind)
	{
		float lane = kind % 3 == 0 ? Left : kind % 3 == 1 ? Right : Centre;
		for (int i = 0; i < 3; i++)
			Lamp(root, lane, 60 + 15 * i);
		Lamp(root, Centre, 240);
		switch (kind)
		{
			case 0: Pot(root, Centre, 150); break;
			case 1: Enemy(root, Centre, 150); break;
			case 2: FallingPiller(root, Centre, 200); break;
			case 3: IronBall(root, Centre, 220); break;
			case 4: Saw(root, Centre, 200); break;
			case 5: Piller(root, Centre, 150); break;
			case 6: StandEnemy(root, "RightStandEnemy", 220); break;
			case 7: FlyingEnemy(root, Centre, 150); break;
			case 8: HealPower(root, Left, 150); Pot(root, Right, 150); break;
			default: Enemy(root, Right, 120); Pot(root, Left, 180); Piller(root, Centre, 260); break;
		}
		return root;
	}

	static void Lamp(GameObject root, float x, float z)
	{
		Box(Piece("Lamp", root, x, 2.5f, z, "PlasmaHolder", ObstacleLayer), 1.5f, 1.5f, 1.5f);
	}

	static void Pot(GameObject root, float x, float z)
	{
		Box(Piece("Pot", root, x, -0.4f, z, "Pots", ObstacleLayer), 1.2f, 1.2f, 1.2f);
	}

	static GameObject Enemy(GameObject root, float x, float z, string name = "Enemy")
	{
		return Box(Piece(name, root, x, 1, z, "Enemy", ObstacleLayer), 1.5f, 4, 1);
	}

	static void FlyingEnemy(GameObject root, float x, float z)
	{
		Enemy(root, x, z, "FlyingEnemy").AddComponent<OscillationMotion>().Height = 1.5f;
	}

	static void HealPower(GameObject root, float x, float z)
	{
		Picture(Box(Piece("HeartHeal", root, x, 0, z), 1.5f, 2, 1.5f, true), "HeartPowerUp").gameObject.AddComponent<HeartHealPower>();
	}

	/// <summary>Hangs high until the player enters its zone 40 ahead of it, then drops to y 2.66.</summary>
	static void FallingPiller(GameObject root, float x, float z)
	{
		GameObject piller = Piece("FallingPiller", root, x, 20, z);
		Box(Piece("PillerMesh", piller, x, 19.34f, 0, "Untagged", SolidObstacleLayer), 2, 6, 2).AddComponent<Renderer>().enabled = false;
		Box(Piece("FallZone", piller, Centre, 2, -40), 12, 8, 2, true).AddComponent<FallingPillerTrigger>();
	}

	/// <summary>Its chain holds the ball, the zone a ball breaks it in, and the glow; child 2 is the trigger.</summary>
	static void IronBall(GameObject root, float x, float z)
	{
		GameObject ironBall = Piece("IronBall", root, x, 6, z);
		ironBall.AddComponent<AudioSource>().enabled = false;
		GameObject chain = Piece("Chain", ironBall, x, 6, 0);
		Box(Piece("Ball", chain, x, 1, 0, "Untagged", SolidObstacleLayer), 2, 2, 2);
		Box(Piece("BreakZone", chain, x, 1, 0), 3, 3, 3, true).AddComponent<IronBallDestruction>();
		Picture(Piece("Glow", chain, x, 1, 0), "IronBallGlow");
		Piece("Beam", ironBall, x, 8, 0);
		Box(Piece("IronBallTrigger", ironBall, Centre, 2, 0), 12, 10, 2, true).AddComponent<IronBallTrigger>();
		ironBall.AddComponent<IronBallOscillation>();
	}

	/// <summary>The saw with its trigger as its child, and the switch a ball stops it with.</summary>
	static void Saw(GameObject root, float x, float z)
	{
		GameObject saw = Piece("SawRoot", root, x, 0, z);
		GameObject blade = Box(Piece("Saw", saw, x, 0.5f, 0, "Untagged", SolidObstacleLayer), 2, 2, 0.5f);
		Box(Piece("SawTrigger", blade, Centre, 2, 0), 12, 10, 2, true).AddComponent<SawUpDownMotion>();
		GameObject sawSwitch = Box(Piece("SawSwitch", saw, x, 6, -10, "Untagged", SolidAssetLayer), 1.5f, 1.5f, 1.5f, true);
		sawSwitch.AddComponent<SawSwitch>();
		Picture(Make("SwitchLight", sawSwitch), "SawSwitch");
	}

	/// <summary>A pillar a ball breaks into its four pieces.</summary>
	static void Piller(GameObject root, float x, float z)
	{
		GameObject piller = Piece("Piller", root, x, 2, z);
		Box(Piece("PillerBody", piller, x, 2, 0, "Untagged", SolidObstacleLayer), 2, 6, 2).AddComponent<PillerDestruction>();
		for (int i = 1; i <= 4; i++)
			Body(Box(Piece("PillerPiece" + i, piller, x, -0.5f + 1.2f * (i - 1), 0), 0.8f, 0.8f, 0.8f), false, false);
	}

	/// <summary>Stands beside the road and throws its weapon when the player enters the zone ahead of it.</summary>
	static void StandEnemy(GameObject root, string side, float z)
	{
		float x = side == "LeftStandEnemy" ? -6.5f : 8;
		GameObject enemy = Box(Piece("StandEnemy", root, x, 1, z, side, ObstacleLayer), 1.5f, 4, 1);
		enemy.AddComponent<Animator>();
		StandingEnemy_1 thrower = Box(Piece("ThrowZone", enemy, Centre, 2, -40, side), 12, 10, 30, true).AddComponent<StandingEnemy_1>();
		GameObject weapon = Box(Piece("EnemyWeapon", enemy, x, 2.5f, 0, "Untagged", ObstacleLayer), 0.8f, 0.8f, 0.8f);
		Body(weapon, true, false);
		thrower.enemyWeapon = weapon.transform;
	}

	/// <summary>
	/// A 100-long gate: the gate (child 1) holds the lock a ball opens it with, the barrier and the
	/// level trigger; the root's children 7 and 8 are the indicators.
	/// </summary>
	static GameObject Transition(string name, float z)
	{
		GameObject root = Piece(name, null, 1, -2.8f, z);
		Box(Piece("Floor", root, Centre, -1.5f, 50, "Untagged", SolidAssetLayer), 10, 1, 100);
		GameObject gate = Piece("Gate", root, Centre, 2, 60);
		gate.AddComponent<Animator>();
		GameObject gateLock = Box(Piece("GateLock", gate, Centre, 6, -1, "Untagged", SolidObstacleLayer), 2, 2, 1);
		gateLock.AddComponent<GateOpenTrigger>();
		Picture(Make("LockSprite", gateLock), "GateLock");
		Box(Piece("GateBarrier", gate, Centre, 2, 0, "Untagged", SolidObstacleLayer), 10, 6, 1);
		Box(Piece("GateTrigger", gate, Centre, 3, 2, "Untagged", LevelTriggerLayer), 12, 10, 1, true).AddComponent<GateReplicateTrigger>();
		foreach (string part in new[] { "WallLeft", "WallRight", "ArchLeft", "ArchRight", "Banner" })
			Make(part, root);
		Picture(Make("LeftIndicator", root), "GateIndicator");
		Picture(Make("RightIndicator", root), "GateIndicator");
		return root;
	}

	/// <summary>
	/// The first two tiles, from z -150 and 150: the tutorial steps in the order a new player meets
	/// them, and one of every obstacle kind, off the centre lane where a step does not need it. Tap
	/// to hit comes first, as any release once blockHit is 1 finishes it. The second tile's left lane
	/// has a gap with the FallTrigger.
	/// </summary>
	static void BuildStartingTiles()
	{
		GameObject first = Tile("StartTile_0", -150);
		Step(first, "TapToHit", 180);
		Enemy(first, Centre, 230);
		GameObject row = Piece("LampRow", first, Right, 2.5f, 0);
		for (int i = 0; i < 6; i++)
			Lamp(row, Right, 175 + 15 * i);
		row.AddComponent<RandomizeTerrain>();
		Piece("EnergyRing", first, Right, 2.5f, 175).AddComponent<EneryRingRotation>();
		Step(first, "TapAndHoldRight", 250);
		FlyingEnemy(first, Left, 260);
		Step(first, "TapAndHoldLeft", 285);

		GameObject second = Tile("StartTile_1", 150);
		second.transform.GetChild(0).GetComponent<Collider>().size = new Vector3(10, 1, 250);
		second.transform.GetChild(0).localPosition = new Vector3(-0.37f, 1.3f, 125);
		Box(Piece("FloorRight", second, 2.21f, -1.5f, 275, "Untagged", SolidAssetLayer), 6.84f, 1, 50);
		Box(Piece("FloorLeftEnd", second, -2.73f, -1.5f, 290, "Untagged", SolidAssetLayer), 3.28f, 1, 20);
		Box(Piece("FallTrigger", second, -2.73f, -2.5f, 265, "FallTrigger"), 3, 1, 30, true);
		Step(second, "TapAndEscape", 20);
		Pot(second, Centre, 50);
		Step(second, "ReleaseTap", 55);
		HealPower(second, Left, 70);
		Step(second, "CollectPlasma", 85);
		for (int i = 0; i < 3; i++)
			Lamp(second, Centre, 110 + 15 * i);
		Step(second, "WeaponUpgrade", 155);
		Step(second, "TapArrowLeft", 165);
		Step(second, "TapArrowRight", 175);
		GameObject hand = Picture(Make("TapHand", second), "TapHand0", false).gameObject;
		hand.AddComponent<TapHandAnim>().sprite = Arts("TapHand0", "TapHand1", "TapHand2", "TapHand3");
		Box(Piece("TriggerIronBall", second, Centre, 3, 190), 14, 10, 2, true).AddComponent<WallTrigger>().Tap_Sprite = hand;
		Piller(second, Left, 200);
		IronBall(second, Right, 220);
		FallingPiller(second, Right, 245);
		Saw(second, Right, 280);
		StandEnemy(second, "LeftStandEnemy", 340);
	}

	/// <summary>
	/// A tutorial trigger tagged with its step: child 0 holds the prompt (its own sprite for
	/// ReleaseTap), child 1 the hint.
	/// </summary>
	static void Step(GameObject root, string step, float z)
	{
		GameObject trigger = Box(Piece(step, root, Centre, 3, z, step), 14, 10, 2, true);
		GameObject prompt = Make(step + "Panel", trigger);
		if (step == "ReleaseTap")
			Picture(prompt, "ReleaseTapPrompt", false);
		Picture(Make(step + "Prompt", prompt), step + "Prompt", false).gameObject.AddComponent<Animator>();
		Picture(Make(step + "Hint", trigger), step + "Hint", false);
		trigger.AddComponent<Tutorial>();
	}

	/// <summary>
	/// SubmitScore reads its siblings by index (1 the score panel, 4 the submit form, 5 the
	/// no-internet message) and the root's child 0, the screenshot frame.
	/// </summary>
	static void BuildGameOverScreen(Camera mainCamera)
	{
		GameObject screen = Make("GameOverScreen");
		GameObject frame = Make("Frame", screen);
		Picture(frame, "ScreenShotFrame", false);
		GameObject shot = Make("ScreenShot", frame);
		shot.AddComponent<Renderer>().enabled = false;
		shot.AddComponent<ScreenShot>().mainCamera = mainCamera;
		Picture(Make("TapToRetry", screen), "TapToRetry").gameObject.AddComponent<TapToRetry>();
		Picture(Make("Stasts", screen), "StatsButton").gameObject.AddComponent<Stasts>();
		Picture(Make("Quit", screen), "QuitButton").gameObject.AddComponent<Quit>();

		GameObject board = Make("ScoreBoard", screen);
		GameObject submitButton = Make("SubmitScore", board);
		SubmitScore submitScore = submitButton.AddComponent<SubmitScore>();
		submitScore.sprite = Pressable(submitButton, "SubmitScore");
		Picture(Make("GameScorePanel", board), "GameScorePanel");
		Picture(Make("SubmitTitle", board), "SubmitYourScore");
		Picture(Make("PrizeHint", board), "PrizeHint");
		GameObject form = Make("SubmitForm", board);
		Hidden(Picture(Make("NoInternet", board), "NoInternet").gameObject);

		GameObject leaderBoard = BuildTodayBoard(screen);
		Picture(form, "SubmitFormBG");
		Text userName = Label(Make("UserNameLabel", form)), phoneNo = Label(Make("PhoneNoLabel", form));
		ScoreSubmitted submit = Picture(Make("Submit", form), "SubmitButton").gameObject.AddComponent<ScoreSubmitted>();
		foreach (string field in new[] { "UserName", "PhoneNo" })
		{
			SubmitDetail detail = Picture(Make(field, form), field + "Field").gameObject.AddComponent<SubmitDetail>();
			detail.userName = userName;
			detail.phNo = phoneNo;
			detail.ss = submit;
		}
		submit.submitting = submitScore.submitting = Picture(Make("Submitting", form), "Submitting").gameObject;
		submit.submitted = submitScore.submitted = Picture(Make("Submitted", form), "Submitted").gameObject;
		submit.LeaderBoard = leaderBoard;
		Hidden(form);
		submitenable enable = screen.AddComponent<submitenable>();
		enable.LeaderBoard = leaderBoard;
		enable.submit_button = submitButton;
	}
}
