/*
 * Runs a tap-driven tutorial for level 1. Start schedules an intro message that freezes time. Each
 * call to On_Touch_Normal restores time and advances a counter; that hides the current hint and,
 * on later taps, schedules the next one (steering, then camera drag). The fourth tap closes the
 * page. Hints animate hand images with looping iTween motions, and GoDrag stops and hides them
 * all.
 */
using UnityEngine;
using UnityEngine.UI;


public class HelpPageScript : MonoBehaviour {

	/// <summary>
	/// Reset to false in Start and not set anywhere else in this class.
	/// </summary>
	public static bool Help_Over;
	public GameObject Hand_Ster;
	public GameObject Hand_Slid;
	public Text MaterInst;
	public GameObject WarningSet;
	/// <summary>
	/// Assigned in Awake, so other scripts can reach it before this object's Start runs.
	/// </summary>
	public static HelpPageScript Instance;
    /// <summary>
    /// Counts On_Touch_Normal calls since Start; only values 1 to 4 select a step, and later taps
    /// do nothing beyond resetting time.
    /// </summary>
    private int tapcount;
	void Awake(){
		Instance=this;
		// Both hands and the message panel start hidden so that nothing shows until a hint turns
		// them on.
		Hand_Ster.SetActive (false);
		Hand_Slid.SetActive (false);
		WarningSet.SetActive (false);
	}

	// Use this for initialization
	void Start ()
    {
        

        Help_Over = false;
        // The tutorial runs only on level 1, and only while that level is neither complete nor
        // failed.
        if (StaticVariables.my_levelSelected == 1 && !StaticVariables.sv_levelComplete && !StaticVariables.sv_levelFailed)
        {
            
            tapcount = 0;
			// Invoke uses scaled time, and the time scale is still normal here, so the intro
			// appears after one second.
			Invoke ("BasicHelp", 1.0f);
		}
	
	}
    void BasicHelp()
    {
        WarningSet.SetActive(true);
        MaterInst.text = "Drive the Ship to the port within the time limit.";
        // Freezing time stops gameplay and any scaled Invoke until On_Touch_Normal sets the scale
        // back to 1.
        Time.timeScale = 0;

    }
	public void ShowHelpForAccelarator(){
		
		if (StaticVariables.my_levelSelected == 1) {
			WarningSet.SetActive (true);
			MaterInst.text = "\n1.Use Lever to move Ship forward/backward.";
		
			Hand_Slid.SetActive (true);
			// Moves the hand to local y 20 over 0.75 seconds, then back, repeating after a 0.5
			// second delay.
			iTween.MoveTo (Hand_Slid.gameObject, iTween.Hash ("y", 20.0f, "time", 0.75f, "delay", 0.5f,
				"islocal", true, "easeType", iTween.EaseType.linear, "loopType", "PingPong"));
		}
}
	void ShowHelpForSteer(){

		if (StaticVariables.my_levelSelected == 1) {
			WarningSet.SetActive (true);
			// Stopping the looping tween before hiding keeps the slider animation from running on
			// the hidden hand.
			iTween.Stop (Hand_Slid);
			Hand_Slid.SetActive (false);
			MaterInst.text = "Use wheel to turn ship.";
		
			Hand_Ster.SetActive (true);
			iTween.RotateTo (Hand_Ster.gameObject, iTween.Hash ("z", 270f, "time", 0.8f, "delay", 0f, "islocal", true,
          "easeType", iTween.EaseType.linear, "loopType", "PingPong"));
		}
	}

   public void On_Touch_Normal()
    {
        // Time must run again here, or the 3 second Invokes below would never fire.
        Time.timeScale = 1f;
        tapcount++;
        if (tapcount == 1)
        {
            GameManager.Instance.MyCarGui_Come();
            GoDrag();
        }
        else if(tapcount==2)
        {
            GoDrag();
            // The steering hint appears three seconds of game time after the second tap.
            Invoke("ShowHelpForSteer", 3f);
        }
        else if (tapcount == 3)
        {
            GoDrag();
            Invoke("ShowHelpForCamDrag", 3);
        }
        else if (tapcount == 4)
        {
            // Only the fourth tap closes the page; any later tap matches no branch.
            CloseHelpPage();
        }
    }
	void ShowHelpForCamDrag(){
		if (StaticVariables.my_levelSelected == 1) {
			WarningSet.SetActive (true);
			MaterInst.text = "Tap and drag to change Camera View.";

			Hand_Slid.SetActive (true);
			// With a time of 0 this snaps the hand to (-300, -100). The second tween then swings x
			// between that point and 300.
			iTween.MoveTo (Hand_Slid.gameObject, iTween.Hash ("x", -300.0f, "y", -100f, "time", 0f, "delay", 0f, "islocal", true,
				"easeType", iTween.EaseType.linear));
			iTween.MoveTo (Hand_Slid.gameObject, iTween.Hash ("x", 300.0f, "time", 1.0f, "delay", 0.1f, "islocal", true,
				"easeType", iTween.EaseType.linear, "loopType", "PingPong"));
		}
	}

    void GoDrag()
    {iTween.Stop(Hand_Slid);
                iTween.Stop(Hand_Ster);
        Hand_Ster.SetActive(false);
        Hand_Slid.SetActive(false);
        WarningSet.SetActive(false);

    }
    public void CloseHelpPage()
    {
        GoDrag();
        this.gameObject.SetActive(false);
        
    }
}
