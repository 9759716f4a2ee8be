using UnityEngine;

/// <summary>
/// Shares the game's link on Facebook; a share that succeeds is recorded by ShareDone.
/// </summary>
public class FacebookHandler : MonoBehaviour
{
    public static FacebookHandler Instance;
    public string ShareLink = "https://play.google.com/store/apps/details?id=com.examplegamestudio.shipferry";

    void Awake()
    {
        Instance = this;
    }

    public void Share()
    {
        FB.Feed(ShareLink, result =>
        {
            if (result.Error == null)
            {
                BtnAct_AdsRelatedScript.myScript.ShareDone();
            }
        });
    }
}
