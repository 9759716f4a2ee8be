using UnityEngine;

/// <summary>
/// The player's cash, kept in PlayerPrefs. Every change raises _CoinHastoUpdate for the pages that
/// show it.
/// </summary>
public class StoreManager : MonoBehaviour
{
    public delegate void CoinHastoUpdate();
    public static event CoinHastoUpdate _CoinHastoUpdate;
    public static int AddedMoney;

    public static int GetCash()
    {
        return PlayerPrefs.GetInt("Cash");
    }

    public static void AddCash(int amount)
    {
        PlayerPrefs.SetInt("Cash", GetCash() + amount);
        AddedMoney = amount;
        if (_CoinHastoUpdate != null)
        {
            _CoinHastoUpdate();
        }
    }
}
