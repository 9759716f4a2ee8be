using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Buys the store's products through the app store's billing. A bought product is saved under its
/// id; all levels also unlocks the 20 levels.
/// </summary>
public class Purchaser : MonoBehaviour
{
    public static Purchaser Instance;

    void Awake()
    {
        Instance = this;
    }

    public void BuyProductID(int index)
    {
        BillingService.Purchase(AdsManager.Instance.productIds[index].id, OnPurchased, OnPurchaseFailed);
    }

    void OnPurchased(string productId)
    {
        PlayerPrefs.SetString(productId, "BOUGHT");
        if (productId == AdsManager.Instance.productIds[0].id)
        {
            PlayerPrefs.SetInt(StaticVariables.prefs_Lvls, 20);
        }
    }

    void OnPurchaseFailed(string productId, string reason)
    {
        Debug.Log("Purchase of " + productId + " failed: " + reason);
    }
}
