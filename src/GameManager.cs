using UnityEngine;

/// <summary>
/// Runs one level: clears the level's flags when it starts, shows and hides the driving GUI, and
/// ends the level once, on the fail page or with the scores on the complete page.
/// </summary>
public class GameManager : MonoBehaviour
{
    public static GameManager Instance;
    public static int PresentLevel;
    public static int LEVELSCORE, BONUSSCORE, TOTALSCORE;
    public static bool AllStarsCollected;

    public GameObject MyCarGui;
    public GameObject LevelFailPage;
    public GameObject LevelCompletePage;
    bool levelOver;

    void Awake()
    {
        Instance = this;
        PresentLevel = StaticVariables.my_levelSelected;
        StaticVariables.sv_levelComplete = false;
        StaticVariables.sv_levelFailed = false;
        AllStarsCollected = false;
        Trig_LC.IsHit = false;
        TimeManager.timerfalse = false;
    }

    public void MyCarGui_Come()
    {
        MyCarGui.SetActive(true);
        // The help page's tap hides its hints right after this returns, so the lever hint is
        // asked for a moment later.
        if (HelpPageScript.Instance && HelpPageScript.Instance.gameObject.activeInHierarchy)
        {
            Invoke("LeverHelp", 0.5f);
        }
    }

    void LeverHelp()
    {
        HelpPageScript.Instance.ShowHelpForAccelarator();
    }

    public void MyCarGui_Go()
    {
        MyCarGui.SetActive(false);
    }

    public void LevelFail()
    {
        if (levelOver)
        {
            return;
        }
        levelOver = true;
        LevelFailPage.SetActive(true);
    }

    /// <summary>
    /// 100 points a level number and 10 a whole second left on the clock; the total is added to
    /// the saved score and the cash, and the next level is unlocked.
    /// </summary>
    public void LevelComplete()
    {
        if (levelOver)
        {
            return;
        }
        levelOver = true;
        LEVELSCORE = 100 * PresentLevel;
        BONUSSCORE = 10 * (int)TimeManager.Instance.TimeLimit;
        TOTALSCORE = LEVELSCORE + BONUSSCORE;
        PlayerPrefs.SetInt("SHIPSIMULATOR", PlayerPrefs.GetInt("SHIPSIMULATOR") + TOTALSCORE);
        StoreManager.AddCash(TOTALSCORE);
        PlayerPrefs.SetInt(StaticVariables.prefs_Lvls, Mathf.Max(PlayerPrefs.GetInt(StaticVariables.prefs_Lvls), PresentLevel + 1));
        LevelCompletePage.SetActive(true);
    }

    // The level pages' buttons: back to the menu page, or to level select.
    public void GoToMenu()
    {
        StaticVariables.sv_goToMenu = true;
        StaticVariables.sv_LoadScene = "Menu";
        Application.LoadLevel("Loading");
    }

    public void GoToLevelSelect()
    {
        StaticVariables.sv_goToLvl = true;
        StaticVariables.sv_LoadScene = "Menu";
        Application.LoadLevel("Loading");
    }
}
