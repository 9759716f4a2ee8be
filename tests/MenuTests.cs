/*
 * Tests for the menu scene, using xUnit. Each test loads a scene, advances the simulated clock
 * with Scenes.Run, drives MenuManagerScript and the button scripts, and then checks active pages,
 * transforms, labels, PlayerPrefs and the captured Output text. PagesUp reports which of the five
 * pages are showing. BillingAsks recovers, in order, the product ids sent to billing.
 */
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    /// <summary>
    /// Read again on every access, so it returns whatever instance the currently loaded scene set.
    /// </summary>
    static MenuManagerScript Manager { get { return MenuManagerScript.Instance; } }

    static GameObject[] Pages
    {
        // This order fixes the order of PagesUp results, which the Assert.Equal checks rely on;
        // Menu_Setup always comes before LvlSel_Setup or Store_Setup.
        get { return new[] { Manager.Menu_Setup, Manager.LvlSel_Setup, Manager.Sett_Setup, Manager.Store_Setup, Manager.FreeCoinsPage }; }
    }

    string[] BillingAsks()
    {
        // Keeps each output line that starts with "Billing" and returns its fourth space-separated
        // word, so a line "Billing a b p1" yields "p1". Every such line needs at least four words.
        return Output.ToString().Split('\n').Where(line => line.StartsWith("Billing")).Select(line => line.Split(' ')[3]).ToArray();
    }

    /// <summary>
    /// activeSelf reads only the page's own flag, not whether its parents are active.
    /// </summary>
    static string[] PagesUp() { return Pages.Where(page => page.activeSelf).Select(page => page.name).ToArray(); }

    [Fact]
    public void TheMenuStartsOnTheTitleAndSwitchesPages()
    {
        Menu();
        Scenes.Run(1.5f);
        // After 1.5 s only the title buttons are up and none of the five pages is active.
        Assert.Empty(PagesUp());
        Assert.Equal(190f, Manager.PreMenu_Btns[1].transform.localPosition.x);

        Manager.Menuu_Come();
        Scenes.Run(2.5f);
        Assert.Equal(new[] { "Menu_Setup" }, PagesUp());
        Assert.Equal(0f, Manager.PreMenu_Btns[0].transform.localScale.x);
        Assert.Equal(1f, Manager.Menuu_Btns[3].transform.localScale.x);

        Manager.LvlSel_Come();
        Scenes.Run(2);
        Assert.Equal(new[] { "Menu_Setup", "LvlSel_Setup" }, PagesUp());
        Assert.Equal(0f, Manager.Menuu_Btns[0].transform.localScale.x);
        Manager.LvlSel_Go();
        // Checked straight after LvlSel_Go, before the clock runs, while the level page is still
        // present.
        Assert.False(Manager.LevelSel_Btns[3].GetComponent<Button>().interactable);
        Scenes.Run(0.5f);
        Assert.Equal(new[] { "Menu_Setup" }, PagesUp());

        Manager.Store_Come();
        Scenes.Run(2);
        Assert.Equal(new[] { "Menu_Setup", "Store_Setup" }, PagesUp());
        Assert.Equal("BUY", Find("Pack1_Text").GetComponent<Text>().text);
        // No clock run between the two calls: opening Settings takes the Store page down at once.
        Manager.Settings_Come();
        Assert.Equal(new[] { "Menu_Setup", "Sett_Setup" }, PagesUp());
        Manager.ShowFreeCoinsPage();
        Assert.Contains("FreeCoinsPage", PagesUp());
    }

    [Fact]
    public void ReturningToTheMenuOpensThePageTheLevelOrShipSelectAskedFor()
    {
        // Stored progress is 3, yet only Level_Icon2 is shown after returning from level 2.
        PlayerPrefs.SetInt(StaticVariables.prefs_Lvls, 3);
        Level(2);
        GameManager.Instance.GoToLevelSelect();
        Scenes.Run(0.5f);
        Assert.Equal(new[] { "LvlSel_Setup" }, PagesUp());
        Assert.Equal(new[] { "Level_Icon2" }, Manager.Levels_Icons.Where(icon => icon.activeSelf).Select(icon => icon.name));
        // The level-select request flag is cleared once the menu has honoured it.
        Assert.False(StaticVariables.sv_goToLvl);

        // A ship-select manager made on a bare object is enough to make the next menu visit open
        // the Store page.
        new GameObject("ShipSelect").AddComponent<ShipSelectionManager>().Store_Click();
        Scenes.Run(0.5f);
        Assert.Equal(new[] { "Store_Setup" }, PagesUp());
        // Leaving the store after that detour goes back through the Loading scene to ShipSelect
        // and clears IsFrom_ShipSel.
        Manager.Store_Go();
        Assert.Equal("Loading", Application.levelToLoad);
        Assert.Equal("ShipSelect", StaticVariables.sv_LoadScene);
        Assert.False(ShipSelectionManager.IsFrom_ShipSel);

        // The daily bonus is offered 3 s after coming back, and only once a day.
        for (int visit = 1; visit <= 2; visit++)
        {
            Level(2);
            GameManager.Instance.GoToMenu();
            Scenes.Run(0.5f);
            Assert.Equal(new[] { "Menu_Setup" }, PagesUp());
            Scenes.Run(3);
            Assert.Equal(visit == 1, Manager.DailyBonusPage.activeSelf);
            // Cash equals one day's coins after both visits, so the second visit added nothing.
            Assert.Equal(DailyBonusTimerScript.DailyCoins, StoreManager.GetCash());
        }
    }

    [Fact]
    public void TheSignInLabelsFollowPlayGames()
    {
        Menu();
        Assert.Equal("Sign In", Manager.SignIn.text);
        // Authenticate toggles sign-in state, and SignIn changes at once.
        BtnAct_AdsRelatedScript.myScript.Authenticate();
        Assert.Equal("Sign Out", Manager.SignIn.text);
        Scenes.Run(1);
        // Text_GPlus follows later, so it is read only after running the clock.
        Assert.Equal("Sign Out", Manager.Text_GPlus.text);
        BtnAct_AdsRelatedScript.myScript.Authenticate();
        Assert.Equal("Sign In", Manager.SignIn.text);
        Scenes.Run(3);
        Assert.Equal("Sign In", Manager.Text_GPlus.text);
    }

    [Fact]
    public void TheMenuSoundButtonTogglesVolumeAndPicture()
    {
        Menu();
        Manager.SwitchSound();
        // The first press turns sound on (volume 1) and the second turns it off (volume 0), each
        // with a matching sprite.
        Assert.Equal((1f, "SoundOn"), (AudioListener.volume, Manager.Btn_Sound.sprite.name));
        Manager.SwitchSound();
        Assert.Equal((0f, "SoundOff"), (AudioListener.volume, Manager.Btn_Sound.sprite.name));
    }

    [Fact]
    public void SocialAndAdsButtonsReachTheirServices()
    {
        Menu();
        BtnAct_AdsRelatedScript buttons = BtnAct_AdsRelatedScript.myScript;
        buttons.Call_Like();
        Assert.Contains("facebook.com", Application.openedURL);
        buttons.Call_MoreGames();
        Assert.Equal(AdsManager.Instance.MoreGamesUrl, Application.openedURL);
        buttons.Call_Share();
        Assert.Equal("true", PlayerPrefs.GetString(MyGamePrefs.Is_Shared));
        buttons.Call_Ach();
        buttons.Call_Lb();
        buttons.Call_Promo();
        // Achievements, leaderboard and promo have no visible result here, so they are checked
        // through their logged messages.
        Assert.Contains("achievements screen opens", Output.ToString());
        Assert.Contains("leaderboard screen opens for all boards", Output.ToString());
        Assert.Contains("showing the promo placement", Output.ToString());
    }

    [Fact]
    public void TheAdsButtonWaitsForAdsThenShowsItsPlacement()
    {
        // The scene is built by hand so that the Video button starts with no AdsManager present;
        // it stays non-interactable until one exists.
        EngineHost.Clear();
        GameObject video = new GameObject("Video");
        video.AddComponent<Button>();
        video.AddComponent<UnityAdsButton>();
        EngineHost.Start();
        Scenes.Run(0.5f);
        Assert.False(video.GetComponent<Button>().interactable);
        new GameObject("Services").AddComponent<AdsManager>();
        Scenes.Run(0.5f);
        Assert.True(video.GetComponent<Button>().interactable);
        video.GetComponent<Button>().onClick.Invoke();
        Assert.Contains("Unity Ads: showing", Output.ToString());
    }

    [Fact]
    public void TheFreeCoinsAdButtonDoesNothingInAMenuWithoutAdsManager()
    {
        Scenes.Menu();
        // The AdsManager is removed before the engine starts, so the free-coins request finds
        // none.
        Object.Destroy(Find("Services").GetComponent<AdsManager>());
        EngineHost.Start();
        Scenes.Run(0.5f);
        Manager.ShowFreeCoinsPage();
        Manager.RequestAd();
        Assert.Equal(0, StoreManager.GetCash());
    }

    [Fact]
    public void UnpaidPurchasesReachBillingAndChangeNothing()
    {
        Menu();
        BtnAct_AdsRelatedScript.myScript.UnlockAllLevels();
        BtnAct_AdsRelatedScript.myScript.UnlockAllShips();
        StoreSetup store = Manager.Store_Setup.GetComponent<StoreSetup>();
        // Together with the two unlock calls, these seven checks must send every product id to
        // billing, in productIds order. Because nothing is paid, none of those ids becomes a pref
        // key.
        for (int n = 1; n <= 7; n++)
            store.Puchase_Check(n);
        string[] ids = AdsManager.Instance.productIds.Select(product => product.id).ToArray();
        Assert.Equal(ids, BillingAsks());
        Assert.DoesNotContain(ids, id => PlayerPrefs.HasKey(id));

        // A locked level opens the unlock popup, whose offer alternates and names what it buys.
        LevelSelectionManagerScript.Instance.SelectLevel(2);
        // A null levelToLoad means selecting the locked level requested no scene load.
        Assert.Null(Application.levelToLoad);
        UnlcokAllLevelsAndShips popup = UnlcokAllLevelsAndShips.Instance;
        string first = popup.Tittle.text;
        popup.ShowUnlockPopup();
        Assert.True(popup.gameObject.activeSelf);
        // The starting title may be either offer, so both titles are sorted before comparing;
        // ShowUnlockPopup has switched to the other one.
        Assert.Equal(new[] { "Unlock All Levels", "Unlock All Ships" }, new[] { first, popup.Tittle.text }.OrderBy(title => title));
        popup.UnlockProduct();
        // The request matches the title now shown: ids[0] for levels, otherwise ids[1].
        Assert.Equal(popup.Tittle.text.Contains("Levels") ? ids[0] : ids[1], BillingAsks().Last());
        Assert.Equal(0, PlayerPrefs.GetInt(StaticVariables.prefs_Lvls));
    }

    [Fact]
    public void APaidPurchaseIsKeptAndAllLevelsUnlocksEveryLevel()
    {
        Menu();
        // Billing now reports success, so purchases are recorded.
        BillingService.paysForTests = true;
        BtnAct_AdsRelatedScript.myScript.UnlockAllLevels();
        Manager.Store_Setup.GetComponent<StoreSetup>().Puchase_Check(2);
        Manager.Store_Come();
        // After the paid purchase, Pack1 reads BOUGHT while Pack2 is still offered.
        Assert.Equal("BOUGHT", Find("Pack1_Text").GetComponent<Text>().text);
        Assert.Equal("BUY", Find("Pack2_Text").GetComponent<Text>().text);
        LevelSelectionManagerScript.Instance.SelectLevel(20);
        // Level 20 is playable because all levels are unlocked, and it loads through Loading into
        // GamePlay.
        Assert.Equal((20, "Loading", "GamePlay"), (StaticVariables.my_levelSelected, Application.levelToLoad, StaticVariables.sv_LoadScene));
    }

    [Fact]
    public void ThePlayerNameFollowsTheKeyboard()
    {
        // The saved name seeds both name labels.
        PlayerPrefs.SetString("DriverName", "Sam");
        Menu();
        Manager.Settings_Come();
        Scenes.Run(0.2f);
        NameFeild name = NameFeild.myScript;
        Assert.Equal("Sam", name.Name.text);
        name.OnkeyButtons();
        TouchScreenKeyboard.opened.text = "Bob";
        Scenes.Run(0.2f);
        Assert.Equal(("Bob", "Bob"), (name.Name.text, name.NameMain.text));
        // Confirming an empty entry restores the saved name "Sam" on the main label.
        TouchScreenKeyboard.opened.text = string.Empty;
        TouchScreenKeyboard.opened.done = true;
        Scenes.Run(0.2f);
        Assert.Equal("Sam", name.NameMain.text);
    }

    [Fact]
    public void TheMenuShipRocks()
    {
        Menu();
        Transform ship = Find("MenuShip").transform;
        Vector3 start = ship.localPosition;
        Scenes.Run(1.5f);
        Vector3 leaned = ship.localPosition;
        Scenes.Run(3);
        // The ship's position differs between the start and 1.5 s, and again after 3 s more.
        Assert.NotEqual(start, leaned);
        Assert.NotEqual(leaned, ship.localPosition);
    }
}
