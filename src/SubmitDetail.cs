/*
 * Collects a player name and phone number through the on-screen keyboard and flags the submission
 * screen once both are complete. The same script sits on two objects and branches on the object's
 * name, "UserName" or "PhoneNo". A tap opens the matching keyboard, Update mirrors its text into a
 * label while editing, and closing the keyboard copies the label into a static string that decides
 * ss.submit.
 */
using UnityEngine;
using UnityEngine.UI;

public class SubmitDetail : MonoBehaviour {
    TouchScreenKeyboard keyBoard_PhoneNO;
    TouchScreenKeyboard keyBoard_UserName;
    public Text userName, phNo;
    bool keyBoard_Username_Flag = false;
    bool keyBoard_PhNo_Flag = false;
    /// <summary>
    /// Static so both instances share both values; each instance's Start clears them, so values
    /// from an earlier visit are discarded.
    /// </summary>
    public static string UserName;
    public static string PhNo;
    public ScoreSubmitted ss;
    // Use this for initialization
    void Start () {
        userName.text = string.Empty;
        phNo.text = string.Empty;

        UserName = string.Empty;
        PhNo = string.Empty;
    }
	
    void OnMouseUp()
    {
        // The flag stops a second tap from opening another keyboard while one is still open.
        if (this.gameObject.name.Equals("UserName") && !keyBoard_Username_Flag)
        {
            keyBoard_UserName = TouchScreenKeyboard.Open(string.Empty, TouchScreenKeyboardType.Default);
            keyBoard_Username_Flag = true;
            
        }
        else if (this.gameObject.name.Equals("PhoneNo") &&!keyBoard_PhNo_Flag)
        {
            keyBoard_PhoneNO = TouchScreenKeyboard.Open(string.Empty, TouchScreenKeyboardType.NumberPad);
            keyBoard_PhNo_Flag = true;
        }
    }
	// Update is called once per frame
	void Update ()
    {
        if(keyBoard_Username_Flag)
        {
            if (this.gameObject.name.Equals("UserName"))
            {
                // Once the name is longer than 8 characters the label stops updating and keeps its
                // last accepted text.
                if(keyBoard_UserName.text.Length <= 8)
                {
                    if(keyBoard_UserName.text.Length >=10)
                    {
                        string temp = keyBoard_UserName.text;
                        temp.Substring(0, 10);
                    }
                    userName.text = keyBoard_UserName.text;
                }
                
            }
        }
        if (this.gameObject.name.Equals("UserName") && keyBoard_Username_Flag)
        {
            if (keyBoard_UserName.done)
            {
                // Stores the label rather than the keyboard text, so the saved name never exceeds
                // 8 characters.
                UserName = userName.text;
                keyBoard_Username_Flag = false;
            }

        }


        if (keyBoard_PhNo_Flag)
        {

            if (this.gameObject.name.Equals("PhoneNo"))
            {
                if(keyBoard_PhoneNO.text.Length <=10)
                {
                    if (keyBoard_PhoneNO.text.Length >= 10)
                    {
                        string temp = keyBoard_PhoneNO.text;
                        temp.Substring(0, 10);
                    }
                    phNo.text = keyBoard_PhoneNO.text;
                }
                
            }
        }
        if (this.gameObject.name.Equals("PhoneNo") && keyBoard_PhNo_Flag)
        {
            if (keyBoard_PhoneNO.done)
            {
                PhNo = phNo.text;
                keyBoard_PhNo_Flag = false;
            }
        }
        // This clear runs before the check below, which can set the flag again in the same frame,
        // so once both stored values qualify the flag ends every frame true.
        if (userName.text.Length >= 1 && phNo.text.Length >= 10 && ss.submit == true)
        {
            ss.submit = false;
        }
        if (UserName.Length >= 1 && PhNo.Length >= 10)
        {
            ss.submit = true;
        }
    }
}
