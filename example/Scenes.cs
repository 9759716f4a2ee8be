/*
 * Builds each of the three scenes by hand as GameObjects with their names, tags, components and
 * Inspector fields, then drives them through EngineHost. Load drops any pending scene request,
 * unloads the old scene, runs the named builder and starts it. Run steps frames and, whenever a
 * frame asks for another scene, loads it and goes on with the seconds left. Services runs for both
 * the menu and the level, so both scenes hold the ads, billing, sign-in and share components.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The engine's part: builds each scene as its scene file would (objects, names, tags, components
/// and Inspector fields; blank placeholders for the art), starts it, steps frames and loads the
/// scene the game asks for.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Maps a scene name to its builder; Load with any other name throws KeyNotFoundException from
    /// the indexer.
    /// </summary>
    static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>
    {
        { "Menu", Menu }, { "Loading", Loading }, { "GamePlay", GamePlay },
    };

    public static void Load(string scene)
    {
        // The pending request is cleared before the new scene starts, so a load asked from the new
        // scene's Awake or OnEnable is kept for Run to follow.
        Application.levelToLoad = null;
        EngineHost.Clear();
        builders[scene]();
        EngineHost.Start();
    }

    /// <summary>Plays the given seconds, loading each scene the game asks for on the way.</summary>
    public static void Run(float seconds)
    {
        // Runs at least once; Step returns 0 unless a load was asked, else the seconds left, so
        // Run(2) with a load asked after 10 frames loads the scene and goes on with about 1.67 s.
        do
        {
            seconds = EngineHost.Step(seconds);
            if (Application.levelToLoad != null)
                Load(Application.levelToLoad);
        } while (seconds > 0);
    }

    static GameObject Obj(string name, GameObject parent = null, string tag = "Untagged")
    {
        GameObject obj = new GameObject(name) { tag = tag };
        obj.transform.parent = parent ? parent.transform : null;
        return obj;
    }

    static T Add<T>(string name, GameObject parent = null) where T : Component, new()
    {
        return Obj(name, parent).AddComponent<T>();
    }

    static GameObject[] Buttons(string prefix, int count, GameObject parent)
    {
        // Names run from prefix0 to prefix(count - 1), as Menu_Btn0 to Menu_Btn3 for a count of 4.
        return Enumerable.Range(0, count).Select(i => Add<Button>(prefix + i, parent).gameObject).ToArray();
    }

    static GameObject Page(string name, GameObject parent = null)
    {
        GameObject page = Obj(name, parent);
        // Built inactive, so EngineHost.Start skips the page and every child under it until the
        // game shows it.
        page.SetActive(false);
        return page;
    }

    static T Zone<T>(string name, string tag = "Untagged") where T : Component, new()
    {
        GameObject zone = Obj(name, null, tag);
        zone.AddComponent<MeshRenderer>().material = new Material { name = name };
        // The collider lets EngineHost.Collide find the zone as the trigger side; the script added
        // last is returned for further setup.
        zone.AddComponent<BoxCollider>();
        return zone.AddComponent<T>();
    }

    /// <summary>The ads, billing, sign-in and share services, on both the menu and the level.</summary>
    static void Services()
    {
        GameObject services = Obj("Services");
        // The order sets the indexes AdsManager documents: 0 all levels, 1 all ships, 2 to 6 the
        // packs; Purchaser.OnPurchased checks index 0.
        services.AddComponent<AdsManager>().productIds = new[] { "all_levels", "all_ships", "coins_1000", "coins_5000", "coins_10000", "coins_25000", "coins_50000" }
            .Select(id => new AdsManager.Product { id = id }).ToArray();
        services.AddComponent<Purchaser>();
        // Ten ids, achievement_0 to achievement_9, which UnlockAchievement picks by index.
        services.AddComponent<PlayGameServicesHandler>().achievementIds = Enumerable.Range(0, 10).Select(i => "achievement_" + i).ToArray();
        services.AddComponent<FacebookHandler>();
        services.AddComponent<BtnAct_AdsRelatedScript>();
    }

    public static void Menu()
    {
        Services();
        Add<AudioSource>("PreMenu_BGS");
        Add<AudioSource>("Menu_BGS");
        Add<MenuShipAnimScript>("MenuShip");
        Add<LevelSelectionManagerScript>("LevelSelection");
        MenuManagerScript menu = Add<MenuManagerScript>("MenuManager");
        menu.Menu_Setup = Page("Menu_Setup");
        menu.LvlSel_Setup = Page("LvlSel_Setup");
        menu.Sett_Setup = Page("Sett_Setup");
        menu.Store_Setup = Page("Store_Setup");
        menu.DailyBonusPage = Page("DailyBonusPage");
        menu.FreeCoinsPage = Page("FreeCoinsPage");
        // The title buttons sit at the root, not under a page, so they are live while every page
        // is hidden.
        menu.PreMenu_Btns = Buttons("Title_Btn", 2, null);
        menu.Menuu_Btns = Buttons("Menu_Btn", 4, menu.Menu_Setup);
        menu.LevelSel_Btns = Buttons("LvlSel_Btn", 9, menu.LvlSel_Setup);
        // Twenty icons, the count HighLight clamps the highlighted level to and Purchaser unlocks
        // for all levels.
        menu.Levels_Icons = Buttons("Level_Icon", 20, menu.LvlSel_Setup);
        menu.Sett_Btns = Buttons("Sett_Btn", 8, menu.Sett_Setup);
        menu.Store_Btns = Buttons("Store_Btn", 5, menu.Store_Setup);
        menu.SignIn = Add<Text>("SignIn_Text", menu.Menu_Setup);
        menu.Text_GPlus = Add<Text>("GPlus_Text", menu.Sett_Setup);
        menu.OnOff_Btns = new[] { new Sprite { name = "SoundOn" }, new Sprite { name = "SoundOff" } };
        menu.Btn_Sound = Add<Image>("Sound_Btn", menu.Sett_Setup);
        UnityAdsButton video = Add<UnityAdsButton>("FreeCoins_Video", menu.FreeCoinsPage);
        video.gameObject.AddComponent<Button>();
        // placementId is not public, so it is set by reflection; the same placement name is the
        // one ShowRewardedVideo plays.
        typeof(UnityAdsButton).GetField("placementId", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(video, "rewardedVideo");
        StoreSetup store = menu.Store_Setup.AddComponent<StoreSetup>();
        store.Txt1 = Add<Text>("Pack1_Text", menu.Store_Setup);
        store.Txt2 = Add<Text>("Pack2_Text", menu.Store_Setup);
        store.Txt3 = Add<Text>("Pack3_Text", menu.Store_Setup);
        store.Txt4 = Add<Text>("Pack4_Text", menu.Store_Setup);
        store.Txt5 = Add<Text>("Pack5_Text", menu.Store_Setup);
        UnlcokAllLevelsAndShips popup = Add<UnlcokAllLevelsAndShips>("UnlockPopup");
        popup.Tittle = Add<Text>("UnlockPopup_Title", popup.gameObject);
        NameFeild nameField = Add<NameFeild>("NameField", menu.Sett_Setup);
        nameField.Name = Add<Text>("Name_Text", menu.Sett_Setup);
        // NameMain sits at the root, so it stays active while the settings page is hidden.
        nameField.NameMain = Add<Text>("NameMain_Text");
    }

    public static void Loading()
    {
        Add<LoadingSceneScript>("Loading");
    }

    public static void GamePlay()
    {
        Services();
        GameManager manager = Add<GameManager>("GameManager");
        // TimeManager shares the manager's object and sets TimeManager.Instance, which
        // LevelComplete reads for the bonus.
        manager.gameObject.AddComponent<TimeManager>();
        manager.gameObject.AddComponent<ClickEventManager>();
        SoundTextureChanger sound = Add<SoundTextureChanger>("AudioEffect");
        sound._soundON = new Texture { name = "SoundOn" };
        sound._soundOFF = new Texture { name = "SoundOff" };
        sound._target = Add<GUITexture>("SoundButton");

        // Built active, so the lever's GearSystem wakes at Start and GearSystem.Instance is set
        // before the controls are first shown.
        manager.MyCarGui = Obj("MyCarGui");
        GearSystem gear = Add<GearSystem>("Gear", manager.MyCarGui);
        gear.gearSlider = Add<Slider>("Lever", manager.MyCarGui);
        gear.gearSlider.gameObject.AddComponent<ResetValue>();

        // Tagged Vehicle for FindGameObjectWithTag; its own BoxCollider lets Path_Follow's trigger
        // run when markers are collided with it.
        GameObject ship = Obj("Ship", null, "Vehicle");
        ship.AddComponent<Rigidbody>();
        ship.AddComponent<BoxCollider>();
        ship.AddComponent<ShipResponse>();
        ship.AddComponent<Path_Follow>();
        Add<BoxCollider>("ShipFront", ship);
        Add<BoxCollider>("ShipBack", ship);
        Add<ShipBobble>("Bobble", ship);
        for (int i = 1; i <= 3; i++)
            Obj("Passenger" + i, null, "Passenger");
        Add<PassengersInOut>("Passengers");
        Zone<ParkAtPickUpScript>("PickUp");
        Zone<ParkAtDropScript>("Drop");
        // Path1 to Path4, tagged Path, each with a collider, matching what
        // Path_Follow.OnTriggerEnter checks.
        for (int i = 1; i <= 4; i++)
            Obj("Path" + i, null, "Path").AddComponent<BoxCollider>();
        Add<PathGlowOn>("Paths");
        ColorValue warning = Zone<Trig_LC>("Obstacle").gameObject.AddComponent<ColorValue>();
        warning._red = new ColorValues();
        warning.blinkRed = true;
        GameObject sea = Obj("Sea");
        sea.AddComponent<MeshRenderer>();
        sea.AddComponent<ChangeMatScript>().themes = new[] { new Material { name = "DayWater" }, new Material { name = "NightWater" } };

        HelpPageScript help = Add<HelpPageScript>("HelpPage");
        help.Hand_Ster = Obj("Hand_Ster", help.gameObject);
        help.Hand_Slid = Obj("Hand_Slid", help.gameObject);
        help.WarningSet = Obj("WarningSet", help.gameObject);
        help.MaterInst = Add<Text>("MaterInst", help.WarningSet);
        Add<InfoPlayerSuggest>("Dialogue");
        Obj("DriverPic");
        Obj("AgentPic");
        Add<Text>("Driver_Text");
        Add<Text>("Agent_Text");

        LevelCompletePageScript complete = Add<LevelCompletePageScript>("LevelCompletePage");
        complete.LevelScore_V = Add<Text>("LevelScore", complete.gameObject);
        complete.BonusScore_V = Add<Text>("BonusScore", complete.gameObject);
        complete.TotalScore_V = Add<Text>("TotalScore", complete.gameObject);
        complete.Cash_Avail = Add<Text>("CashAvailable", complete.gameObject);
        complete.Added_Cash = Add<Text>("AddedCash", complete.gameObject);
        complete.Btns = Buttons("LC_Btn", 3, complete.gameObject);
        complete.Panel_Tit = Buttons("LC_Title", 1, complete.gameObject);
        complete.Score_value = Buttons("LC_Score", 3, complete.gameObject);
        // Hidden only after its children are set, so its scripts wake when LevelComplete shows it,
        // not at scene start.
        complete.gameObject.SetActive(false);
        manager.LevelCompletePage = complete.gameObject;

        LevelFailPageScript fail = Add<LevelFailPageScript>("LevelFailPage");
        fail.TotalScore_V = Add<Text>("FailScore", fail.gameObject);
        fail.MatterReason = Add<Text>("FailReason", fail.gameObject);
        fail.Btns = Buttons("LF_Btn", 3, fail.gameObject);
        fail.Panel_Tit = Buttons("LF_Title", 1, fail.gameObject);
        fail.Score_value = Buttons("LF_Score", 1, fail.gameObject);
        OnStartText typed = Add<Text>("FailTyped", fail.gameObject).gameObject.AddComponent<OnStartText>();
        typed.Startdelay = 0.5f;
        typed.letterspeed = 0.05f;
        typed.mytext = "Level Failed";
        // Hidden like the complete page, so LevelFail's SetActive(true) is what wakes it.
        fail.gameObject.SetActive(false);
        manager.LevelFailPage = fail.gameObject;
    }
}
