/*
 * Checks for an internet connection when the submit button is released, then changes which sibling
 * panels are visible. Start caches those panels by child index, so the hierarchy order must stay
 * fixed. OnMouseDown and OnMouseUp swap the button sprite, and waitForBoard waits for the request
 * before showing either the submission panel or a one-second no-internet message.
 */
using UnityEngine;
using System.Collections;

public class SubmitScore : MonoBehaviour {
    public Sprite[] sprite;
    GameObject gameScore;
    GameObject SubmitButton_BG;
    GameObject No_Internet;
    GameObject Frame;
    public GameObject submitting,submitted;
    // Use this for initialization
    void Start () {
        gameScore = this.gameObject.transform.parent.GetChild(1).gameObject;
        SubmitButton_BG = this.gameObject.transform.parent.GetChild(4).gameObject;
        Frame = this.gameObject.transform.root.GetChild(0).gameObject;
        No_Internet = this.gameObject.transform.parent.GetChild(5).gameObject;
    }

    void OnMouseDown()
    {
        // sprite needs two entries: index 1 is the pressed look and index 0 the normal one.
        GetComponent<SpriteRenderer>().sprite = sprite[1];
    }

    void OnMouseUp()
    {
        submitting.gameObject.SetActive(false);
        submitted.gameObject.SetActive(false);
        GetComponent<SpriteRenderer>().sprite = sprite[0];
        WWW url = new WWW("https://www.google.co.in/");

        StartCoroutine(waitForBoard(url));
    }

    public IEnumerator waitForBoard(WWW url)
    {
        // Yielding the request suspends the coroutine until it finishes; any non-null error counts
        // as no connection.
        yield return url;
        MonoBehaviour.print(url);
        if (url.error !=null)
        {
            MonoBehaviour.print("No Internet");
            gameScore.SetActive(false);
            SubmitButton_BG.SetActive(false);
            Frame.SetActive(false);
            No_Internet.SetActive(true);
            Invoke("Disable_NoInternet", 1);
        }
        else
        {
            gameScore.SetActive(false);
            SubmitButton_BG.SetActive(true);
            Frame.SetActive(false);
        }
        
    }

    void Disable_NoInternet()
    {
        gameScore.SetActive(true);
        SubmitButton_BG.SetActive(false);
        Frame.SetActive(true);
        No_Internet.SetActive(false);
    }
}
