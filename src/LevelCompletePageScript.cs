/*
 * Fills the level-complete panel. Start unlocks an achievement on certain levels, writes the
 * level, bonus and total scores and the cash from GameManager and StoreManager, and then plays
 * staggered spring scale-in animations. While the panel is enabled it listens to StoreManager's
 * coin-update event so the cash text refreshes. The video button asks for a rewarded video that
 * pays coins.
 */
using UnityEngine;
using UnityEngine.UI;


public class LevelCompletePageScript : MonoBehaviour {

	/// <summary>
	/// Assigned in Start after the achievement calls, so it is null until this object's Start runs.
	/// </summary>
	public static LevelCompletePageScript Instance;

	public Text LevelScore_V;
	public Text BonusScore_V;
	public Text TotalScore_V;
	public Text Cash_Avail;
	public Text Added_Cash;
	public GameObject[] Btns;
	public GameObject[] Panel_Tit;
	public GameObject[] Score_value;
	// Use this for initialization
	void Start ()
    {
        // Levels map to achievement indices as 3→0, 6→2, 9→4, 12→6, 15→8 and 19→9; any other level
        // unlocks nothing.
        if (GameManager.PresentLevel == 3)
        {
            PlayGameServicesHandler.Instance.UnlockAchievement(0);
        }
        if (GameManager.PresentLevel == 6)
        {
            PlayGameServicesHandler.Instance.UnlockAchievement(2);
        }
        if (GameManager.PresentLevel == 9)
        {
            PlayGameServicesHandler.Instance.UnlockAchievement(4);
        }
        if (GameManager.PresentLevel == 12)
        {
            PlayGameServicesHandler.Instance.UnlockAchievement(6);
        }
        if (GameManager.PresentLevel == 15)
        {
            PlayGameServicesHandler.Instance.UnlockAchievement(8);
        }
        if (GameManager.PresentLevel == 19)
        {
            PlayGameServicesHandler.Instance.UnlockAchievement(9);
        }
        Instance = this;
		// Only the level score line is guarded by this check; the bonus and total are always
		// written.
		if(StaticVariables.sv_levelComplete)
		LevelScore_V.text=string.Empty+GameManager.LEVELSCORE.ToString();
		
		BonusScore_V.text=string.Empty+GameManager.BONUSSCORE.ToString();
	
		TotalScore_V.text=string.Empty+GameManager.TOTALSCORE.ToString();
		// The "$: " prefix is added only here, because TotalCashUpdate writes the bare number.
		Cash_Avail.text="$: "+StoreManager.GetCash().ToString();
		Added_Cash.text="$: "+StoreManager.AddedMoney;
        LvlComp_Come();
    }
   public void OnEnable(){
        
		// Subscribing on enable and removing on disable keeps a hidden panel from receiving
		// updates. Delegate removal matches by target and method, so the new delegate removes the
		// one added.
		StoreManager._CoinHastoUpdate+=new StoreManager.CoinHastoUpdate(TotalCashUpdate);
	}
	public void OnDisable(){
     
		StoreManager._CoinHastoUpdate-=new StoreManager.CoinHastoUpdate(TotalCashUpdate);
	}
   public void TotalCashUpdate ()
    {
		Cash_Avail.text=StoreManager.GetCash().ToString();
	}
	//Animation code for panel.
	public void LvlComp_Come(){
        // k keeps counting across all three loops, so each group starts after the last. With two
        // titles the delays are (0+2+0)/50=0.04 and (1+2+1)/50=0.08 s, and the first score value
        // gets (0+2+2)/30≈0.13 s.
        float k = 0;

        for (int i = 0; i < Panel_Tit.Length; i++) {
           

            // ScaleFrom starts each element at scale 0 and grows it back to its current scale.
            iTween.ScaleFrom(Panel_Tit[i].gameObject, iTween.Hash(
                                "x", 0.0f, "y", 0.0f,
                                "time", 0.5f,
                                "delay", (i + (2 + k)) / 50f,
                                "easetype", iTween.EaseType.spring));
            k++;
        }
        for (int i = 0; i < Score_value.Length; i++) {
           

            iTween.ScaleFrom(Score_value[i].gameObject, iTween.Hash(
                                "x", 0f, "y", 0f,
                                "time", 0.5f,
                                "delay", (i + (2 + k)) / 30f,
                                "easetype", iTween.EaseType.spring));
            k++;
        }

        for (int i = 0; i < Btns.Length; i++) {
            

            iTween.ScaleFrom(Btns[i].gameObject, iTween.Hash(
                                "x", 0f, "y", 0f,
                                "time", 0.5f,
                                "delay", (i + (2 + k)) / 30f,
                                "easetype", iTween.EaseType.spring));
            k++;
        }
    }

	public void OnVideoClick()
    {
		AdsManager.Instance.ShowRewardedVideo(RewardType.Coins);
	}

    public void HideLevelComplete()
    {
            // Deactivating the panel also triggers OnDisable, which removes the coin listener.
            this.gameObject.SetActive (false);
    }
}
