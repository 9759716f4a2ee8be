/// <summary>
/// State handed from one scene to the next, and the PlayerPrefs key names shared by the scenes.
/// </summary>
public class StaticVariables
{
    public static int my_levelSelected = 1;
    public static bool sv_levelComplete;
    public static bool sv_levelFailed;
    public static bool sv_soundOff;
    public static bool sv_goToLvl;
    public static bool sv_goToStore;
    public static bool sv_goToMenu;
    public static string sv_LoadScene;

    public static string prefs_Lvls = "LevelsUnlocked";
    public static string DailyBonusData = "DailyBonusData";
    public static string DailyBonusIndex = "DailyBonusIndex";
}
