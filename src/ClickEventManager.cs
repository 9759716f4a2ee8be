/*
 * Maps GUI click names to actions by string. Only "SoundButton" has an action, which toggles sound
 * through the SoundTextureChanger on the AudioEffect object.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ClickEventManager : MonoBehaviour
{
    private static SoundTextureChanger _sounds;
    static Dictionary<String, int> mu;

    // Use this for initialization
    void Start()
    {
        _sounds = GameObject.Find("AudioEffect").GetComponent<SoundTextureChanger>();
    }
    public static void CheckGUIClick(String clickedGUI)
    {
        // Null is ignored. Unknown names are only logged. Start must have run first so that
        // _sounds is set.
        if (clickedGUI == null) { return; }
        else
            Debug.Log(clickedGUI);
        switch (clickedGUI)
        {
            case "SoundButton":
                {
                    _sounds.ChangeTexture();
                    break;
                }
        }
    }
}
