/*
 * Keeps a player name in step with the on-screen keyboard. Start reads the saved "DriverName" and
 * opens a hidden keyboard. OnGUI copies the keyboard text into StringToEdit, and Update mirrors
 * StringToEdit into both Text labels every frame.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Text;
using System.Text.RegularExpressions;


public class NameFeild : MonoBehaviour
{
    public static NameFeild myScript;
    int maxCharacters = 10;
    String textField = "Player";
    bool textFieldEnabled = true;
    Rect position = new Rect(20, 20, 200, 30);
    Regex regularExpression = new Regex("^[a-zA-Z0-9_]*$");
    char[] newLine = "\n\r".ToCharArray();
    public Text Name;
    public Text NameMain;
    public GUIStyle NewSkin = new GUIStyle();
    public string StringToEdit;
    TouchScreenKeyboard keyboard;
    string Temp_Str;
    bool Is_KeyBoardShow;
    public bool done;

    // Use this for initialization
    void Start()
    {
        myScript = this;
        StringToEdit = PlayerPrefs.GetString("DriverName");
        Is_KeyBoardShow = true;
        keyboard = TouchScreenKeyboard.Open(StringToEdit, TouchScreenKeyboardType.Default);
        // Creating the keyboard here gives OnGUI, which reads keyboard.text, an object before any
        // button is pressed.
        keyboard.active = false;
    }
    void Update()
    {
        Name.text = string.Empty + StringToEdit;
        NameMain.text = string.Empty + StringToEdit;
    }
    void OnMouseDown()
    {

    }
    void OnGUI()
    {
        // Keyboard text is only taken while it is 10 characters or fewer.
        if (keyboard.text.Length <= maxCharacters)
        {
            StringToEdit = keyboard.text;
        }
        // If the keyboard is confirmed with empty text, the name falls back to the value read from
        // PlayerPrefs.
        if (keyboard.done == true && keyboard.text == string.Empty)
        {
            StringToEdit = PlayerPrefs.GetString("DriverName");
        }
    }
    /// <summary>
    /// Reopens the keyboard and clears the keyboard text, the edited name and the label, so the
    /// labels stay empty until the user types.
    /// </summary>
    public void OnkeyButtons()
    {
        keyboard = TouchScreenKeyboard.Open(StringToEdit, TouchScreenKeyboardType.Default);
        keyboard.text = string.Empty;
        StringToEdit = string.Empty;
        Name.text = string.Empty;
        print("Keyboard Open");
    }
}
