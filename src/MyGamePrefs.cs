/*
 * Holds the PlayerPrefs key names that scripts share, such as the share flag.
 */
using UnityEngine;

public class MyGamePrefs : MonoBehaviour {
    public static MyGamePrefs myScript;

    public static string Is_Rated = "Is_RatedA";
    public static string Is_Shared = "Is_SharedA";
    public static string ClaimWelcomeBonus = "ClaimWelComeBonusA";
}
