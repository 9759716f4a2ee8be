/*
 * Thin button handlers that pass UI clicks on to singleton services: Play Games sign-in,
 * achievements and leaderboard, Facebook share and login, more-games and promo popups, in-app
 * purchases by product index, and a saved flag that records a share. Awake stores the instance in
 * a static field so other code can reach it.
 */
using UnityEngine;

public class BtnAct_AdsRelatedScript : MonoBehaviour
{
    public static BtnAct_AdsRelatedScript myScript;

    void Awake()
    {
        // If several instances exist, the static field holds the one that woke last.
        myScript = this;
    }

    // Use this for initialization
    void Start()
    {

    }

    public void Authenticate()
    {
        PlayGameServicesHandler.Instance.PlayGamesButtonClick();
    }

    public void Call_Share()
    {
        FacebookHandler.Instance.Share();
    }
    public void Call_MoreGames()
    {
        AdsManager.Instance.ShowMoreGames();
    }
    public void Call_Like()
    {
        Application.OpenURL("https://www.facebook.com/examplegamestudio/");
    }

    public void Call_FbShare()
    {
        FacebookHandler.Instance.Share();
    }

    public void Call_FactShare()
    {
    }

    public void Call_Feedback()
    {
    }

    public void Call_Ach()
    {
        PlayGameServicesHandler.Instance.ShowAcheivements();
    }
    public void Call_Lb()
    {
        PlayGameServicesHandler.Instance.ShowLeaderBoard(null);
    }

    public void Call_FBWithOutId()
    {
        // Asks for the public_profile and email permissions with no callback, so the login result
        // is not handled here.
        FB.Login("public_profile,email", null);
        Debug.Log("got fb btn");
    }

    public void Call_Promo()
    {
        AdsManager.Instance.ShowPromoPopup();
    }

    public void UnlockAllShips()
    {
        // Purchaser is given index 1 here and index 0 in UnlockAllLevels, while StoreSetup uses 2
        // to 6.
        Purchaser.Instance.BuyProductID(1);
    }

    public void UnlockAllLevels()
    {
        Purchaser.Instance.BuyProductID(0);
    }

    public void ShareDone()
    {
        // Stores the string "true", so readers must compare against that string.
        PlayerPrefs.SetString(MyGamePrefs.Is_Shared, "true");
    }
}
