using System;
using UnityEngine;

public class DailyBonusTimerScript : MonoBehaviour
{
    public static int DailyCoins = 100;

    /// <summary>
    /// Pays the daily coins when none were given yet or a day has passed since the last ones, and
    /// returns them; else returns 0.
    /// </summary>
    public static int CheckDailyCoins()
    {
        string last = PlayerPrefs.GetString("DailyBonusTime");
        if (last != string.Empty && DateTime.UtcNow - new DateTime(long.Parse(last)) < TimeSpan.FromDays(1))
        {
            return 0;
        }
        PlayerPrefs.SetString("DailyBonusTime", DateTime.UtcNow.Ticks.ToString());
        StoreManager.AddCash(DailyCoins);
        return DailyCoins;
    }
}
