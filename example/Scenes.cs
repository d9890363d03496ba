/*
 * Builds each scene in code the way Unity's scene files would: the objects, names, tags, layers,
 * child order and inspector fields that the scripts look up. Sprites and audio clips are blank
 * placeholders with names. GameScene is built in GameScene.cs.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	public static void Register()
	{
		Engine.Scenes["Splash"] = BuildSplash;
		Engine.Scenes["MainMenu"] = BuildMainMenu;
		Engine.Scenes["Help"] = () => Picture(Make("Help"), "HelpScreen");
		Engine.Scenes["About"] = () => Picture(Make("About"), "AboutScreen");
		Engine.Scenes["Input"] = BuildInput;
		Engine.Scenes["Stats"] = BuildStats;
		Engine.Scenes["GameScene"] = BuildGameScene;
	}

	static GameObject Make(string name, GameObject parent = null, string tag = "Untagged", int layer = 0)
	{
		GameObject g = new GameObject(name) { tag = tag, layer = layer };
		if (parent != null)
			g.transform.parent = parent.transform;
		return g;
	}

	static Sprite Art(string name) { return new Sprite { name = name }; }

	static SpriteRenderer Picture(GameObject g, string sprite, bool shown = true)
	{
		SpriteRenderer picture = g.AddComponent<SpriteRenderer>();
		picture.sprite = Art(sprite);
		picture.enabled = shown;
		return picture;
	}

	static Text Label(GameObject g, string text = "")
	{
		Text label = g.AddComponent<Text>();
		label.text = text;
		return label;
	}

	static void BuildSplash()
	{
		Picture(Make("Splash"), "SplashLogo").gameObject.AddComponent<Splash>();
	}

	/// <summary>A button's idle and pressed sprites, for its script; it shows the idle one.</summary>
	static Sprite[] Pressable(GameObject button, string name)
	{
		Sprite[] sprites = { Art(name), Art(name + "Pressed") };
		button.AddComponent<SpriteRenderer>().sprite = sprites[0];
		return sprites;
	}

	/// <summary>A button whose idle and pressed sprites MenuButtons swaps.</summary>
	static MenuButtons MenuButton(string name, GameObject parent = null)
	{
		GameObject g = Make(name, parent, name);
		MenuButtons button = g.AddComponent<MenuButtons>();
		button.sprite = Pressable(g, name);
		return button;
	}

	static void BuildMainMenu()
	{
		Picture(Make("Background"), "MenuBackground");
		MenuButton("Help");
		MenuButton("About");
		MenuButton("MoreGames");
		MenuButton("RateUs");
		GameObject play = Make("TapToPlay", null, "TapToPlay");
		Picture(play, "PlayButton");
		play.AddComponent<MenuButtons>();
		Picture(Make("Tap_Play"), "TapToPlayText");
		Picture(Make("Loading"), "Loading", false);
		GameObject resetTut = Make("ResetTut");
		Picture(resetTut, "ResetTutorialPanel");
		resetTut.transform.localScale = Vector3.zero;

		// Setting finds its siblings by index: bar, music, volume, tutorial, stats.
		GameObject group = Make("SettingGroup");
		GameObject setting = Make("Setting", group);
		Setting settingButton = setting.AddComponent<Setting>();
		settingButton.normalSprite = Picture(setting, "Setting").sprite;
		settingButton.GlowSprite = Art("SettingGlow");
		foreach (string name in new[] { "Bar", "Music", "Volume" })
			Picture(Make(name, group), name);
		MenuButton("Tutorial", group).ResetTut = resetTut;
		MenuButton("Stats", group);
		for (int i = 0; i < group.transform.childCount; i++)
			group.transform.GetChild(i).gameObject.AddComponent<Animator>();
		BuildYesterdayBoard();
	}

	static void BuildInput()
	{
		Picture(Make("Background"), "InputBackground");
		foreach (string control in new[] { "TapControl", "ArrowControl" })
			Picture(Make(control, null, control), control).gameObject.AddComponent<SelectInput>();
		Picture(Make("Loading"), "Loading", false);
	}

	/// <summary>Each of the thirteen labels is an object named after its statistic.</summary>
	static void BuildStats()
	{
		Picture(Make("Background"), "StatsBackground");
		Stats stats = Make("Stats").AddComponent<Stats>();
		foreach (FieldInfo field in typeof(Stats).GetFields())
			if (field.FieldType == typeof(Text))
				field.SetValue(stats, Label(Make(field.Name.Replace("_Text", ""))));
	}
}
