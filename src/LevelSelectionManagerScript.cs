using UnityEngine;

/// <summary>
/// The level-select page: highlights the furthest unlocked level and plays a level picked there.
/// A locked level opens the unlock popup instead.
/// </summary>
public class LevelSelectionManagerScript : MonoBehaviour
{
    public static LevelSelectionManagerScript Instance;
    public static int lvlNumber;

    void Awake()
    {
        Instance = this;
    }

    int UnlockedLevels()
    {
        return Mathf.Max(1, PlayerPrefs.GetInt(StaticVariables.prefs_Lvls));
    }

    public void HighLight()
    {
        GameObject[] icons = MenuManagerScript.Instance.Levels_Icons;
        lvlNumber = Mathf.Min(UnlockedLevels(), icons.Length) - 1;
        icons[lvlNumber].SetActive(true);
    }

    /// <summary>
    /// A level button's handler; level is 1-based.
    /// </summary>
    public void SelectLevel(int level)
    {
        if (level > UnlockedLevels())
        {
            UnlcokAllLevelsAndShips.Instance.ShowUnlockPopup();
            return;
        }
        lvlNumber = level - 1;
        StaticVariables.my_levelSelected = level;
        StaticVariables.sv_LoadScene = "GamePlay";
        Application.LoadLevel("Loading");
    }
}
