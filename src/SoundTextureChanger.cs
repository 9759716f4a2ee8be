/*
 * Toggles game audio with a global flag, swapping the button texture and setting the listener
 * volume to 1 or 0.
 */
using UnityEngine;

public class SoundTextureChanger : MonoBehaviour
{
    public Texture _soundOFF;
    public Texture _soundON;
    public GUITexture _target;
    // Use this for initialization
    void Start()
    {
        // Setting the flag to true means the toggle below leaves it false, with volume 1.
        StaticVariables.sv_soundOff = true;
        ChangeTexture();
    }
    public void ChangeTexture()
    {
        StaticVariables.sv_soundOff = !StaticVariables.sv_soundOff;
        if (!StaticVariables.sv_soundOff)
        {
            _target.texture = _soundOFF;
        }
        else
        {
            _target.texture = _soundON;
        }
        // Converting a bool to an int gives 1 or 0, so the audio is either full or silent.
        AudioListener.volume = System.Convert.ToInt32(!StaticVariables.sv_soundOff);
    }
}
