/// <summary>
/// PlayerPrefs key names for the Facebook connection and the ships it unlocks.
/// </summary>
public class GameEnums
{
    public static string FBConnect = "FBConnect";
    public static string FConnect_Ship1 = "FConnect_Ship1";
    public static string FConnect_Ship2 = "FConnect_Ship2";
    public static string FConnect_Ship3 = "FConnect_Ship3";
}
