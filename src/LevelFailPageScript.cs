/*
 * Fills the level-fail panel. Start loads the score from PlayerPrefs when the level is flagged as
 * failed and picks a reason message from the star, hit and timer flags. It then scales the panel
 * elements to full size with staggered spring tweens.
 */
using UnityEngine;
using UnityEngine.UI;
public class LevelFailPageScript : MonoBehaviour {

	// Use this for initialization
	public Text TotalScore_V;
	public Text MatterReason;
    /// <summary>
    /// Static, so when sv_levelFailed is false the value from an earlier load is shown, or 0 if
    /// there is none.
    /// </summary>
    public static int LvlFscore;
	public GameObject[] Btns;
	public GameObject[] Panel_Tit;
	public GameObject[] Score_value;
	void Start ()
    {
		if (StaticVariables.sv_levelFailed)
			LvlFscore = PlayerPrefs.GetInt ("SHIPSIMULATOR");
		TotalScore_V.text= string.Empty+LvlFscore.ToString();
		// No hit and no timeout with stars missing gives the star message. A hit without a timeout
		// or a timeout without a hit gives its own message whatever the stars. A hit together with
		// a timeout matches no branch, so the text is left unchanged.
		if (!GameManager.AllStarsCollected&&!Trig_LC.IsHit&&!TimeManager.timerfalse)
			MatterReason.text = "You did not collect all the stars!";
		else if ((Trig_LC.IsHit && !TimeManager.timerfalse && !GameManager.AllStarsCollected) || (Trig_LC.IsHit && !TimeManager.timerfalse && GameManager.AllStarsCollected))
			MatterReason.text = "Do not hit ships and other objects!";
		else if ((TimeManager.timerfalse && !Trig_LC.IsHit && !GameManager.AllStarsCollected) || (TimeManager.timerfalse && !Trig_LC.IsHit && GameManager.AllStarsCollected))
			MatterReason.text = "Sorry! Time-Out";
		
		Debug.Log("LFScore:="+LvlFscore);
		LvlFail_Come ();
	}
	public void OnVideoClick()
    {
		AdsManager.Instance.ShowRewardedVideo(RewardType.Coins);
	}


	//Animation code for panel.
	public void LvlFail_Come(){
		float k = 0;

		for (int i = 0; i < Btns.Length; i++) {
            

			// Every delay has a one second base. For example, the first button gets
			// 1+(0+2+0)/20=1.1 s.
			iTween.ScaleTo(Btns[i].gameObject, iTween.Hash(
				"x", 1.0f, "y", 1.0f,
				"time", 0.5f,
				"delay", 1+ (i + (2+k))/20f,
				"easetype", iTween.EaseType.spring)); 
			k++;
		}
		for (int i = 0; i < Panel_Tit.Length; i++) {
           

			// Titles drop the +2 and divide by 15, but k carries over from the buttons. With two
			// buttons, the first title waits 1+(0+2)/15≈1.13 s.
			iTween.ScaleTo(Panel_Tit[i].gameObject, iTween.Hash(
				"x", 1f, "y", 1f,
				"time", 0.5f,
				"delay",1+ (i +k)/15f,
				"easetype", iTween.EaseType.spring));
			k++;
		}
		for (int i = 0; i < Score_value.Length; i++) {
          

			iTween.ScaleTo(Score_value[i].gameObject, iTween.Hash(
				"x", 1f, "y", 1f,
				"time", 0.5f,
				"delay", 1+ (i+(k))/20f,
				"easetype", iTween.EaseType.spring));
			k++;
		}

	}


}
