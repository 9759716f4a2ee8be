/*
 * Runs the main menu scene. It shows and hides the title, menu, level select, settings and store
 * pages by switching their root objects on or off and scaling their buttons with iTween. A "Come"
 * method grows a page's buttons in, and a "Go" method shrinks them out. Awake collapses the pages,
 * then Start reads one-shot static flags to pick the landing page and clears the flag it used.
 * Start also seeds PlayerPrefs defaults, loads the daily bonus state and keeps the sign-in labels
 * in step with the play services handler.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuManagerScript : MonoBehaviour {
    /// <summary>
    /// Set in Awake to the instance that woke most recently, so other scripts can reach the menu
    /// only after this object has woken.
    /// </summary>
    public static MenuManagerScript Instance;
    // page setup
    public GameObject Menu_Setup, LvlSel_Setup, Sett_Setup, Store_Setup;
    public GameObject DailyBonusPage;
    public GameObject FreeCoinsPage;
    // for enable and Disable 
    public GameObject[] PreMenu_Btns;
    public GameObject[] Menuu_Btns;
    public GameObject[] LevelSel_Btns;
    public GameObject[] Levels_Icons;
    public GameObject[]Sett_Btns;
    public GameObject[] Store_Btns;
    public Text SignIn;
    /// <summary>
    /// Static, so it outlives this instance. It is set false in Awake and true whenever level
    /// select is entered; LvlSel_Only reads it to decide whether to request the level highlight.
    /// </summary>
    public static bool Is_LS_page;
    public static bool Is_Sett_page;

    /// <summary>
    /// Both sources are looked up by object name in For_Sounds, which runs only when Start lands on
    /// the title screen; otherwise both stay unassigned.
    /// </summary>
    AudioSource PreMenu_BGS;
    AudioSource Menu_BGS;

    //For InApp Store
    public Text[] Text_InApBtn;
    /// <summary>
    /// Start fills this with each store button's starting local scale, and Store_Come resets the
    /// buttons to these values before growing them from zero.
    /// </summary>
    public Vector3[] Store_Posi;

    //For Google Play Services Text
    public Text Text_GPlus;

    //For On And OFF Buttons
    public Sprite[] OnOff_Btns;
    public Image Btn_Sound;
    /// <summary>
    /// Default bonus state, written to PlayerPrefs the first time: entry 0 is 0 and the other
    /// fifteen are 1. Once the key exists, Start replaces this with the stored array.
    /// </summary>
    int[] day = new int[] { 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };

    /// <summary>
    /// Runs before Start. It shrinks the menu and settings buttons and switches off every page
    /// root, so Start opens only the page it chooses.
    /// </summary>
    void Awake()
    {
        Instance = this;
        Menuu_Go();
        Settings_Go();
        Is_LS_page = false;

        Menu_Setup.SetActive(false);
        LvlSel_Setup.SetActive(false);
        Sett_Setup.SetActive(false);
        Store_Setup.SetActive(false);
        DailyBonusPage.SetActive(false);
        FreeCoinsPage.SetActive(false);
    }

    void Start() {
        // SignIn is set once here from the current state; after that, the sign-in event updates
        // it.
        bool isSigned = PlayGameServicesHandler.Instance.IsSignedIn();

        if (isSigned == true)
        {
            SignIn.text = "Sign Out";
        }
        else
        {
            SignIn.text = "Sign In";
        }

        // This has to come before the Store_Come call below, which reads Store_Posi.
        Store_Posi = new Vector3[Store_Btns.Length];
        for (int i = 0; i < Store_Btns.Length; i++)
        {
            Store_Posi[i] = Store_Btns[i].transform.localScale;
        }
        //For GooglePlayText

        InvokeRepeating("CheckSignInText", 1.0f, 1.0f);

        // The landing page is the first match: level select when a level return was asked for and
        // fewer than 20 levels are stored, else the store, else the menu, else the title screen
        // with its music. For example, sv_goToLvl with prefs_Lvls at 20 skips level select and
        // falls through to the store and menu checks.
        if (StaticVariables.sv_goToLvl && PlayerPrefs.GetInt(StaticVariables.prefs_Lvls) < 20)
        {
            Is_LS_page = true;
            // Title_Page_Go and LvlSel_Only use zero-time tweens, so level select appears already
            // built instead of animating in.
            Title_Page_Go();
            LvlSel_Only();
            StaticVariables.sv_goToLvl = false;
        }
        else if (StaticVariables.sv_goToStore)
        {
            Store_Come();
            Title_Menu_Go();
            StaticVariables.sv_goToStore = false;
        }
        else if (StaticVariables.sv_goToMenu)
        {
            Menuu_Come();
            Title_Menu_Go();
            LvlSel_Go();
            StaticVariables.sv_goToMenu = false;
            // When this fires, the daily bonus block below has already run, so ShowDailyBonusPage
            // sees the stored day array and index.
            Invoke("ShowDailyBonusPage", 3f);
        }
        else
        {
            Title_Menu_Come();
            For_Sounds();
        }
        PlyrPrfs_Origin();
        CheckLocksLevels();

        #region Daily Bonus
        // The first run stores the default array; later runs load the stored one over the field
        // default.
        if (!PlayerPrefs.HasKey(StaticVariables.DailyBonusData))
        {
            PlayerPrefsX.SetIntArray(StaticVariables.DailyBonusData, day);
        }
        else
        {
            day = PlayerPrefsX.GetIntArray(StaticVariables.DailyBonusData);
        }

        // The index starts at 0 and is advanced by ShowDailyBonusPage.
        if (!PlayerPrefs.HasKey(StaticVariables.DailyBonusIndex))
        {
            PlayerPrefs.SetInt(StaticVariables.DailyBonusIndex, 0);
        }
        #endregion

        // Unity's object check is false when there is no AdsManager or it has been destroyed, so
        // the menu works without one.
        if (AdsManager.Instance)
        {
            AdsManager.Instance.SetStatus(ReachedPage.Menu, 0);
        }
    }
    /// <summary>
    /// Handler for PlayGamesSignInEvent, attached in OnEnable and detached in OnDisable. The label
    /// first follows the event's value, then CheckAgain re-reads the handler 2.5 s later, so the
    /// label ends on the handler's own state.
    /// </summary>
    void CheckSignIn(bool sign) {
        if (sign == true)
        {
            SignIn.text = "Sign Out";
        }
        else {
            SignIn.text = "Sign In";
        }
        Invoke("CheckAgain",2.5f);
    }
    void CheckAgain() {
        if (PlayGameServicesHandler.Instance.IsSignedIn())
        {
            SignIn.text = "Sign Out";
        }
        else
        {
            SignIn.text = "Sign In";
        }
    }

    void OnEnable() {
        PlayGameServicesHandler.PlayGamesSignInEvent += CheckSignIn;
    }
    void OnDisable()
    {
        PlayGameServicesHandler.PlayGamesSignInEvent -= CheckSignIn;
    }

    #region DAILY BONUS
    /// <summary>
    /// When CheckDailyCoins returns more than zero, the page opens, the stored index goes up by one
    /// and the first index-many entries of day are zeroed in memory. For example, a stored index of
    /// 2 becomes 3 and clears day[0] through day[2].
    /// </summary>
    void ShowDailyBonusPage()
    {
        if(DailyBonusTimerScript.CheckDailyCoins() > 0)
        {
            DailyBonusPage.SetActive(true);
            int s = PlayerPrefs.GetInt(StaticVariables.DailyBonusIndex);
            s += 1;
            PlayerPrefs.SetInt(StaticVariables.DailyBonusIndex, s);
            for (int i = 0; i < s; i++)
            {
                day[i] = 0;
            }
        }
    }
    #endregion


    public void ShowFreeCoinsPage()
    {
        FreeCoinsPage.SetActive(true);
    }

    /// <summary>
    /// With 20 or more stored levels, LevelSel_Btns[8] is hidden instantly; below 20 it grows to
    /// full size after a 4 s delay.
    /// </summary>
    public void CheckLocksLevels() {
        if (PlayerPrefs.GetInt(StaticVariables.prefs_Lvls) >= 20)
        {
            iTween.ScaleTo(LevelSel_Btns[8].gameObject, iTween.Hash("x", 0f, "y", 0f, "time", 0f, "delay", 0, "easetype", iTween.EaseType.spring));
        }
        else {
            iTween.ScaleTo(LevelSel_Btns[8].gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "delay", 4.0f, "easetype", iTween.EaseType.spring));
        }
    }

    void FirstTimeAuthentication() { 

    }

    #region SOUND
    /// <summary>
    /// Starts the title loop, stops the menu loop and fades the title loop's volume to 0.75 over 3
    /// s.
    /// </summary>
    void For_Sounds()
    {
        PreMenu_BGS = GameObject.Find("PreMenu_BGS").GetComponent<AudioSource>();
        Menu_BGS = GameObject.Find("Menu_BGS").GetComponent<AudioSource>();

        PreMenu_BGS.Play();
        Menu_BGS.Stop();

        iTween.AudioTo(PreMenu_BGS.gameObject, iTween.Hash("audiosource", PreMenu_BGS, "volume", 0.75f, "time", 3f));
    }
    #endregion

    void CheckSignInDelay()
    {

    }
    /// <summary>
    /// Start's InvokeRepeating calls this every second, first after one second. It polls the
    /// handler and updates Text_GPlus.
    /// </summary>
    public void CheckSignInText()
    {
        if (PlayGameServicesHandler.Instance.IsSignedIn())
        {
            Text_GPlus.text = "Sign Out";
        }
        else
        {
            Text_GPlus.text = "Sign In";
        }
    }

    /// <summary>
    /// PreMenu_Btns[0] scales and fades in from 0.2 s. PreMenu_Btns[1] slides to local x 190 over 1
    /// s starting at 0.75 s, so the array needs at least two entries.
    /// </summary>
    public void Title_Menu_Come()
    {
        iTween.ScaleTo(PreMenu_Btns[0].gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.spring));
        iTween.FadeTo(PreMenu_Btns[0].gameObject, iTween.Hash("alpha", 1f, "time", 0.5f, "delay", 0.3f, "easetype", iTween.EaseType.spring));
        iTween.MoveTo(PreMenu_Btns[1].gameObject, iTween.Hash("x", 190f, "time", 1f, "delay", 0.75f, "islocal", true, "easetype", iTween.EaseType.linear));
    }
    /// <summary>
    /// Shrinks every title element over 0.2 s; Title_Page_Go does the same with zero time for an
    /// instant change.
    /// </summary>
    public void Title_Menu_Go()
    {
        for (int i = 0; i < PreMenu_Btns.Length; i++)
        {
            iTween.ScaleTo(PreMenu_Btns[i].gameObject, iTween.Hash("x", 0f, "y", 0f, "time", 0.2f, "delay", 0.0f, "easetype", iTween.EaseType.spring));
        }
    }

    public void Title_Page_Go()
    {
        for (int i = 0; i < PreMenu_Btns.Length; i++)
        {
            iTween.ScaleTo(PreMenu_Btns[i].gameObject, iTween.Hash("x", 0f, "y", 0f, "time", 0f, "delay", 0.0f, "easetype", iTween.EaseType.spring));
        }
    }

    /// <summary>
    /// Activates the menu root, clears the title and staggers the buttons in. Because delay equals
    /// i on each pass, button i waits 1 + (2i + 2) / 15 s, which is 1.13 s for the first and 1.27 s
    /// for the second.
    /// </summary>
    public void Menuu_Come()
    {
        Menu_Setup.SetActive(true);
        Title_Menu_Go();
        float delay = 0;
        for (int i = 0; i < Menuu_Btns.Length; i++)
        {
            iTween.ScaleTo(Menuu_Btns[i].gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "delay", 1.0f + (i + (2.0f + delay)) / 15, "easetype", iTween.EaseType.spring));
            delay++;
        }
    }

    /// <summary>
    /// Makes button 3 clickable, switches off the store root and shrinks the menu buttons. Only the
    /// icon at LevelSelectionManagerScript.lvlNumber stays active, and it grows in after 1.5 s.
    /// </summary>
    public void LvlSel_Come()
    {
        LevelSel_Btns[3].GetComponent<Button>().interactable = true;
        LvlSel_Setup.SetActive(true);
        Store_Setup.SetActive(false);
        Menuu_Go();
        for (int i = 0; i < Levels_Icons.Length; i++)
        {
            Levels_Icons[i].SetActive(false);
            Levels_Icons[LevelSelectionManagerScript.lvlNumber].SetActive(true);
            iTween.ScaleTo(Levels_Icons[LevelSelectionManagerScript.lvlNumber].gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "delay", 1.5f, "easetype", iTween.EaseType.spring));
        }
        // delay is incremented before use, so it equals i + 1 and pass i waits 1 + (2i + 3) / 12
        // s: 1.25 s for pass 0 and about 1.42 s for pass 1.
        float delay = 0;
        for (int i = 0; i < LevelSel_Btns.Length; i++)
        {
            delay++;
            iTween.ScaleTo(LevelSel_Btns[0].gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "delay", 1.0f + (i + (2.0f + delay)) / 12, "easetype", iTween.EaseType.spring));
            iTween.ScaleTo(LevelSel_Btns[1].gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "delay", 1.0f + (i + (2.0f + delay)) / 12, "easetype", iTween.EaseType.spring));
            iTween.ScaleTo(LevelSel_Btns[2].gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "delay", 1.0f + (i + (2.0f + delay)) / 12, "easetype", iTween.EaseType.spring));
            iTween.ScaleTo(LevelSel_Btns[3].gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "delay", 1.0f + (i + (2.0f + delay)) / 12, "easetype", iTween.EaseType.spring));
            iTween.ScaleTo(LevelSel_Btns[4].gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "delay", 1.0f + (i + (2.0f + delay)) / 12, "easetype", iTween.EaseType.spring));
            iTween.ScaleTo(LevelSel_Btns[5].gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "delay", 1.0f + (i + (2.0f + delay)) / 12, "easetype", iTween.EaseType.spring));
            iTween.ScaleTo(LevelSel_Btns[6].gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "delay", 1.0f + (i + (2.0f + delay)) / 12, "easetype", iTween.EaseType.spring));
            iTween.ScaleTo(LevelSel_Btns[7].gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "delay", 1.0f + (i + (2.0f + delay)) / 12, "easetype", iTween.EaseType.spring));
        }
    }

    /// <summary>
    /// Instant form of LvlSel_Come, used when Start lands on level select. It hides every level
    /// icon, sets buttons 0 to 7 to full size with zero-time tweens, and asks for the highlight
    /// only when Is_LS_page is set.
    /// </summary>
    public void LvlSel_Only()
    {
        for (int i = 0; i < Levels_Icons.Length; i++)
        {
            Levels_Icons[i].SetActive(false);
        }

        for (int i = 0; i < LevelSel_Btns.Length; i++)
        {
            iTween.ScaleTo(LevelSel_Btns[0].gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0f, "delay", 0, "easetype", iTween.EaseType.spring));
            iTween.ScaleTo(LevelSel_Btns[1].gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0f, "delay", 0, "easetype", iTween.EaseType.spring));
            iTween.ScaleTo(LevelSel_Btns[2].gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0f, "delay", 0, "easetype", iTween.EaseType.spring));
            iTween.ScaleTo(LevelSel_Btns[3].gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0f, "delay", 0, "easetype", iTween.EaseType.spring));
            iTween.ScaleTo(LevelSel_Btns[4].gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0f, "delay", 0, "easetype", iTween.EaseType.spring));
            iTween.ScaleTo(LevelSel_Btns[5].gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0f, "delay", 0, "easetype", iTween.EaseType.spring));
            iTween.ScaleTo(LevelSel_Btns[6].gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0f, "delay", 0, "easetype", iTween.EaseType.spring));
            iTween.ScaleTo(LevelSel_Btns[7].gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0f, "delay", 0, "easetype", iTween.EaseType.spring));
        }
        if (Is_LS_page)
        {
            LevelSelectionManagerScript.Instance.HighLight();
        }
        LevelSel_Btns[3].GetComponent<Button>().interactable = true;
        LvlSel_Setup.SetActive(true);
        Store_Setup.SetActive(false);
        Menuu_Go();
    }

    /// <summary>
    /// Staggers the shrink by (i + delay) / 30 s, and delay equals i, giving 0 s, 0.067 s, 0.133 s
    /// and so on. It also re-enables LevelSel_Btns[3], which LvlSel_Go switches off.
    /// </summary>
    public void Menuu_Go()
    {
        LevelSel_Btns[3].GetComponent<Button>().interactable = true;
        float delay = 0;
        for (int i = 0; i < Menuu_Btns.Length; i++)
        {
            iTween.ScaleTo(Menuu_Btns[i].gameObject, iTween.Hash("x", 0f, "y", 0f, "time", 0.5f, "delay", (i + delay) / 30, "easetype", iTween.EaseType.spring));
            delay++;
        }
    }
    /// <summary>
    /// Sets the page flag, locks button 3 and shrinks the buttons over 0.1 s after a 0.1 s delay.
    /// </summary>
    public void LvlSel_Go()
    {
        Is_LS_page = true;
        LevelSel_Btns[3].GetComponent<Button>().interactable = false;
        for (int i = 0; i < LevelSel_Btns.Length; i++)
        {
            iTween.ScaleTo(Levels_Icons[i].gameObject, iTween.Hash("x", 0f, "y", 0f, "time", 0f, "delay", 0, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(LevelSel_Btns[i].gameObject, iTween.Hash("x", 0f, "y", 0f, "time", 0.1f, "delay", .1f, "easetype", iTween.EaseType.linear));
        }
        // 0.25 s is just past the 0.2 s the shrink takes (0.1 s delay plus 0.1 s), so the root
        // turns off only after the buttons have gone.
        Invoke("DropWood", 0.25f);
    }
    void DropWood() {
        LvlSel_Setup.SetActive(false);
    }

    /// <summary>
    /// Leaves only the store root active among store, settings and level select, and shrinks the
    /// menu buttons.
    /// </summary>
    public void Store_Come()
    {
        Store_Setup.SetActive(true);
        Sett_Setup.SetActive(false);
        LvlSel_Setup.SetActive(false);
        Menuu_Go();
        float delay = 0;
        for (int i = 0; i < Store_Btns.Length; i++)
        {
            // The scale is reset first because ScaleFrom animates from the given zero scale up to
            // the current scale; after a Store_Go shrink, the current scale would be zero. Button
            // i then starts after 1 + (2i + 2) / 20 s, which is 1.1 s and then 1.2 s.
            Store_Btns[i].transform.localScale = Store_Posi[i];
            iTween.ScaleFrom(Store_Btns[i].gameObject, iTween.Hash("x", 0f, "y", 0f, "time", .5f, "delay", 1.0f + (i + (2.0f + delay)) / 20, "easetype", iTween.EaseType.spring));
            delay++;
        }
    }
    /// <summary>
    /// If the store was opened from ship selection, leaving it loads the "Loading" scene with
    /// "ShipSelect" as the next scene and clears both flags. Otherwise the store buttons shrink
    /// with a 2i / 45 s stagger.
    /// </summary>
    public void Store_Go()
    {
        if (ShipSelectionManager.IsFrom_ShipSel)
        {
            StaticVariables.sv_LoadScene = "ShipSelect";
            Application.LoadLevel("Loading");
            StaticVariables.sv_goToStore = false;
            ShipSelectionManager.IsFrom_ShipSel = false;
        }
        else
        {
            float delay = 0;
            for (int i = 0; i < Store_Btns.Length; i++)
            {
                iTween.ScaleTo(Store_Btns[i].gameObject, iTween.Hash("x", 0f, "y", 0f, "time", 0.4f, "delay", (i + delay) / 45, "easetype", iTween.EaseType.spring));
                delay++;
            }
        }
    }

    /// <summary>
    /// Follows the Store_Come pattern for the settings page; button i starts growing after 2i / 20
    /// s, so 0, 0.1 and 0.2 s for the first three.
    /// </summary>
    public void Settings_Come()
    {
        Sett_Setup.SetActive(true);
        Store_Setup.SetActive(false);
        LvlSel_Setup.SetActive(false);
        Menuu_Go();
        float delay = 0;
        for (int i = 0; i < Sett_Btns.Length; i++)
        {
            iTween.ScaleTo(Sett_Btns[i].gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "delay", (i + delay) / 20, "easetype", iTween.EaseType.spring));
            delay++;
        }
    }

    /// <summary>
    /// Shrinks the settings buttons with a 2i / 30 s stagger. Whenever the array is not empty, it
    /// also indexes Sett_Btns[5] to [7] directly, so it needs at least eight entries.
    /// </summary>
    public void Settings_Go()
    {
        float delay = 0;
        for (int i = 0; i < Sett_Btns.Length; i++)
        {
            iTween.ScaleTo(Sett_Btns[i].gameObject, iTween.Hash("x", 0f, "y", 0f, "time", 0.4f, "delay", (i + delay) / 30, "easetype", iTween.EaseType.spring));
            delay++;
            iTween.ScaleTo(Sett_Btns[5].gameObject, iTween.Hash("x", 0f, "y", 0f, "time", 0.3f, "delay", 0.1f, "easetype", iTween.EaseType.spring));
            iTween.ScaleTo(Sett_Btns[6].gameObject, iTween.Hash("x", 0f, "y", 0f, "time", 0.35f, "delay", 0.15f, "easetype", iTween.EaseType.spring));
            iTween.ScaleTo(Sett_Btns[7].gameObject, iTween.Hash("x", 0f, "y", 0f, "time", 0.35f, "delay", 0.2f, "easetype", iTween.EaseType.spring));
        }
    }

    #region GAME DATA
    /// <summary>
    /// Writes the string "false" to each of the four keys only when that key is missing, so stored
    /// values survive every menu load.
    /// </summary>
    public void PlyrPrfs_Origin()
    {
        #region FACEBOOK

        if (!PlayerPrefs.HasKey(GameEnums.FBConnect))
        {
            PlayerPrefs.SetString(GameEnums.FBConnect, "false");
        }
        if (!PlayerPrefs.HasKey(GameEnums.FConnect_Ship1))
        {
            PlayerPrefs.SetString(GameEnums.FConnect_Ship1, "false");
        }
        if (!PlayerPrefs.HasKey(GameEnums.FConnect_Ship2))
        {
            PlayerPrefs.SetString(GameEnums.FConnect_Ship2, "false");
        }
        if (!PlayerPrefs.HasKey(GameEnums.FConnect_Ship3))
        {
            PlayerPrefs.SetString(GameEnums.FConnect_Ship3, "false");
        }
        #endregion
    }

    /// <summary>
    /// Any stored value other than "On", including an unset key, turns sound on; "On" turns it off.
    /// It sets the global AudioListener volume to 1 or 0 and shows OnOff_Btns[0] or [1] to match.
    /// </summary>
    public void SwitchSound()
    {
        if (PlayerPrefs.GetString("Sound") != "On")
        {
            Btn_Sound.sprite = OnOff_Btns[0];
            PlayerPrefs.SetString("Sound", "On");
            AudioListener.volume = 1;
        }
        else
        {
            Btn_Sound.sprite = OnOff_Btns[1];
            AudioListener.volume = 0;
            PlayerPrefs.SetString("Sound", "Off");
        }
    }
    #endregion

    /// <summary>
    /// Requests a coins rewarded video only when an AdsManager exists.
    /// </summary>
    public void RequestAd()
    {
        if (AdsManager.Instance)
            AdsManager.Instance.ShowRewardedVideo(RewardType.Coins);
    }
}
