/*
 * One script serves every menu button and branches on the object's tag. Pressing a button shows
 * its pressed sprite. Releasing it restores the idle sprite and then acts: it opens a store page
 * in the browser, reveals the tutorial reset panel, or loads the Input or Stats scene. Help and
 * About load their scenes 0.3 s later through MouseUp_Func, so the released sprite is seen first.
 */
using UnityEngine;

/// <summary>
/// Responsible for buttons on Main Menu and Highscore Scene
/// </summary>
public class MenuButtons : MonoBehaviour
{

    /// <summary>
    /// sprite[0] is the idle image and sprite[1] the pressed one. Every tag that swaps sprites
    /// needs both assigned.
    /// </summary>
    public Sprite[] sprite;
    /// <summary>
    /// ClickOnMenu is false from a press until MouseUp_Func runs.
    /// </summary>
    bool ClickOnMenu = true,flag;
    public GameObject ResetTut;
    /// <summary>
    /// Found by name in Start, so a scene with a TapToPlay button must contain objects named
    /// exactly Loading and Tap_Play.
    /// </summary>
    GameObject Loading,Tap_Play;

    void Start()
    {
        Loading = GameObject.Find("Loading");
        Tap_Play = GameObject.Find("Tap_Play");
    }

    void OnMouseDown()
    {
        ClickOnMenu = false;
        // A tag that matches no branch changes no sprite, which is why TapToPlay needs no sprites.
        if (this.gameObject.tag == "Help")
        {
            this.gameObject.GetComponent<SpriteRenderer>().sprite = sprite[1];
        }
        else if (this.gameObject.tag == "About")
        {
            this.gameObject.GetComponent<SpriteRenderer>().sprite = sprite[1];
        }
        else if (this.gameObject.tag == "MoreGames")
        {
            this.gameObject.GetComponent<SpriteRenderer>().sprite = sprite[1];
        }
        else if (this.gameObject.tag == "RateUs")
        {
            this.gameObject.GetComponent<SpriteRenderer>().sprite = sprite[1];
        }
        else if (this.gameObject.tag == "Tutorial")
        {
            this.gameObject.GetComponent<SpriteRenderer>().sprite = sprite[1];
        }
        else if (this.gameObject.tag == "Stats")
        {
            this.gameObject.GetComponent<SpriteRenderer>().sprite = sprite[1];
        }

    }
    void OnMouseUp()
    {
        if (this.gameObject.tag == "Help")
        {
            this.gameObject.GetComponent<SpriteRenderer>().sprite = sprite[0];
        }
        else if (this.gameObject.tag == "About")
        {
            this.gameObject.GetComponent<SpriteRenderer>().sprite = sprite[0];
        }
        else if (this.gameObject.tag == "MoreGames")
        {
            this.gameObject.GetComponent<SpriteRenderer>().sprite = sprite[0];
            Application.OpenURL("https://play.google.com/store/apps/developer?id=BralaZa+Private+Limited");
        }
        else if (this.gameObject.tag == "RateUs")
        {
            this.gameObject.GetComponent<SpriteRenderer>().sprite = sprite[0];
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.belredor.GunEsha");
        }
        else if (this.gameObject.tag == "Tutorial")
        {
            this.gameObject.GetComponent<SpriteRenderer>().sprite = sprite[0];
            // Scaling ResetTut to 1 makes it visible. It must be assigned in the inspector for
            // Tutorial buttons.
            ResetTut.transform.localScale = new Vector3(1f, 1f, 1f);
        }
        else if (this.gameObject.tag == "TapToPlay")
        {
            // Shows the loading sprite and hides the prompt before the Input scene loads.
            Loading.GetComponent<SpriteRenderer>().enabled = true;
            Tap_Play.GetComponent<SpriteRenderer>().enabled = false;
            Application.LoadLevel("Input");
        }
        else if (this.gameObject.tag == "Stats")
        {
            this.gameObject.GetComponent<SpriteRenderer>().sprite = sprite[0];
            Application.LoadLevel("Stats");
        }

        // Scheduled for every tag, but only Help and About act in MouseUp_Func.
        Invoke("MouseUp_Func", 0.3f);
    }



    void MouseUp_Func()
    {
        if (this.gameObject.tag == "Help")
        {
            Application.LoadLevel("Help");
        }
        else if (this.gameObject.tag == "About")
        {
            Application.LoadLevel("About");
        }
        ClickOnMenu = true;
    }

}
