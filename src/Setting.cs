/*
 * Toggles the settings panel: each click fires open or close Animator triggers on this button and
 * on sibling objects found by child index, with settingUp tracking which state the panel is in.
 */
using UnityEngine;

public class Setting : MonoBehaviour {

	Transform setting;
	Transform volume;
	Transform music;
	Transform tutorial;
	Transform Control;
	Transform Stats;
	bool settingUp = false;
	Transform bar;
	public Sprite GlowSprite;
	public Sprite normalSprite;

	// Use this for initialization
	void Start () {

		setting = transform;
		// Siblings are taken by position under the shared parent: 1 bar, 2 music, 3 volume, 4
		// tutorial, 5 stats; reordering them in the hierarchy sends triggers to the wrong objects.
		music = transform.parent.GetChild(2);
		volume = transform.parent.GetChild(3);
		tutorial = transform.parent.GetChild(4);
		Stats = transform.parent.GetChild(5);
		bar = transform.parent.GetChild(1);
		
	}

	void OnMouseUp()
	{

		if (settingUp == false)
		{
			setting.GetComponent<Animator>().SetTrigger("SettingScrollUp");
			music.GetComponent<Animator>().SetTrigger("MusicOpen");
			volume.GetComponent<Animator>().SetTrigger("VolumeOpen");
			tutorial.GetComponent<Animator>().SetTrigger("TutorialOpen");
			Stats.GetComponent<Animator>().SetTrigger("StatsOpen");
			bar.GetComponent<Animator>().SetTrigger("BarOpen");
			settingUp = !settingUp;
		
		}
		else 
		{
			setting.GetComponent<Animator>().SetTrigger("SettingScrollDown");
			music.GetComponent<Animator>().SetTrigger("MusicClose");
			volume.GetComponent<Animator>().SetTrigger("VolumeClose");
			tutorial.GetComponent<Animator>().SetTrigger("TutorialClose");
			Stats.GetComponent<Animator>().SetTrigger("StatsClose");
			settingUp = !settingUp;
			// Closing restores the normal sprite, undoing any GlowSpriteOn.
			gameObject.GetComponent<SpriteRenderer>().sprite = normalSprite;
			bar.GetComponent<Animator>().SetTrigger("BarClose");
		}
	}

	public void GlowSpriteOn()
	{
		gameObject.GetComponent<SpriteRenderer>().sprite = GlowSprite;
	}

	
}
