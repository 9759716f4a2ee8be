/*
 * Wraps Unity Ads for the game: Awake records the instance and initialises ads with gameId, and
 * Purchaser reads the product list by index. A rewarded video pays RewardCoins through
 * StoreManager.AddCash only when it finishes and the reward type is Coins; SetStatus shows the
 * video placement only for the menu and only when it is ready.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Unity Ads and the store's product ids: 0 all levels, 1 all ships, 2 to 6 the store's packs.
/// </summary>
public class AdsManager : MonoBehaviour
{
    [Serializable]
    public class Product
    {
        public string id;
    }

    public static AdsManager Instance;
    public string gameId = "1000000";
    public Product[] productIds;
    public int RewardCoins = 50;
    public string MoreGamesUrl = "https://play.google.com/store/apps/developer?id=Example+Game+Studio";

    void Awake()
    {
        Instance = this;
        Advertisement.Initialize(gameId);
    }

    public void ShowMoreGames()
    {
        Application.OpenURL(MoreGamesUrl);
    }

    public void ShowPromoPopup()
    {
        Advertisement.Show("promo");
    }

    public void ShowRewardedVideo(RewardType type)
    {
        Advertisement.Show("rewardedVideo", new ShowOptions
        {
            resultCallback = result =>
            {
                if (result == ShowResult.Finished && type == RewardType.Coins)
                {
                    StoreManager.AddCash(RewardCoins);
                }
            }
        });
    }

    public void SetStatus(ReachedPage page, int value)
    {
        if (page == ReachedPage.Menu && Advertisement.IsReady("video"))
        {
            Advertisement.Show("video");
        }
    }
}
