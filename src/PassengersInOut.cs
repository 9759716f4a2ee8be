/*
 * Walks the scene's passengers into and out of the player's ship with iTween. Awake gathers the
 * vehicle and every object tagged "Passenger". GoIntoShip parents each passenger to the vehicle
 * and hides them when a walk ends; BackFromShip shows them again and walks them out. Both the
 * hiding and the showing depend on sv_levelComplete.
 */
using UnityEngine;

public class PassengersInOut : MonoBehaviour
{

    public static PassengersInOut Instance;

    GameObject Player;
    public GameObject[] Chars;

    void Awake()
    {
        Instance = this;
        Player = GameObject.FindGameObjectWithTag("Vehicle").gameObject;
        Chars = GameObject.FindGameObjectsWithTag("Passenger");
    }
    void Start()
    {
    }

    public void GoIntoShip()
    {
        float delay = 0f;
        for (int i = 0; i < Chars.Length; i++)
        {
            iTween.RotateTo(Chars[i].gameObject, iTween.Hash("x", 0f, "y", 270f, "z", 0f, "time", 0f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.linear));
            // Each walk takes 6.75 s and starts 2i / 6 s after the call (0, 0.33, 0.67 s and so
            // on), because delay equals i. When a walk completes, MensAbsent is called on this
            // object.
            iTween.MoveTo(Chars[i].gameObject, iTween.Hash("x", -.5f, "y", 0.5f, "z", -8f, "time", 6.75f, "delay", (i + delay) / 6, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "MensAbsent", "oncompletetarget", this.gameObject));
            delay++;
            // Reparenting to the vehicle makes the passengers move with the ship.
            Chars[i].gameObject.transform.parent = Player.transform;
        }
    }
    public void BackFromShip()
    {
        MensPresent();
        float delay = 0f;
        for (int i = 0; i < Chars.Length; i++)
        {
            iTween.RotateTo(Chars[i].gameObject, iTween.Hash("x", 0f, "y", 90f, "z", 0f, "time", 0f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.linear));
            delay++;
            // delay is incremented first, so it equals i + 1 and passenger i starts after (2i + 3)
            // / 8 s: 0.375 s, then 0.625 s.
            iTween.MoveTo(Chars[i].gameObject, iTween.Hash("x", 7f, "y", .774f, "z", -8.5f, "time", 6.5f, "delay", (i + (2.0f + delay)) / 8, "islocal", true, "easetype", iTween.EaseType.linear));
        }
    }

    /// <summary>
    /// Runs when any walk-in finishes and hides every passenger, not just the one that finished,
    /// unless the level is already complete.
    /// </summary>
    public void MensAbsent()
    {
        for (int i = 0; i < Chars.Length; i++)
        {
            if (!StaticVariables.sv_levelComplete)
            {
                Chars[i].gameObject.SetActive(false);
            }
        }
    }

    public void MensPresent()
    {
        for (int i = 0; i < Chars.Length; i++)
        {
            if (StaticVariables.sv_levelComplete)
            {
                Chars[i].gameObject.SetActive(true);
            }
        }
    }
}
