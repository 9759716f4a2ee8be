using System;
using System.IO;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on a fresh install: no scene, no saved prefs, the scene-to-scene flags
/// cleared, signed out, ads not initialised, and what the stand-ins print captured.
/// </summary>
public abstract class GameTest : IDisposable
{
    readonly TextWriter console = Console.Out;
    protected readonly StringWriter Output = new StringWriter();

    protected GameTest()
    {
        Console.SetOut(Output);
        EngineHost.Clear();
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        Application.levelToLoad = Application.openedURL = null;
        StaticVariables.sv_goToLvl = StaticVariables.sv_goToStore = StaticVariables.sv_goToMenu = false;
        ShipSelectionManager.IsFrom_ShipSel = false;
        Advertisement.isInitialized = false;
        AdsManager.Instance = null;
        BillingService.paysForTests = false;
        PlayGamesPlatform.Instance.SignOut();
        PlayGamesPlatform.Instance.unlockedAchievements.Clear();
    }

    public void Dispose() { Console.SetOut(console); }

    protected static void Menu()
    {
        Scenes.Load("Menu");
        Scenes.Run(0.5f);
    }

    protected static void Level(int level)
    {
        StaticVariables.my_levelSelected = level;
        Scenes.Load("GamePlay");
        Scenes.Run(0.5f);
    }

    protected static GameObject Find(string name) { return GameObject.Find(name); }

    /// <summary>
    /// Both ends of the ship must touch the zone, because one contact alone leaves the ship moving.
    /// </summary>
    protected static void Dock(string zone)
    {
        EngineHost.Collide(Find(zone), Find("ShipFront"));
        EngineHost.Collide(Find(zone), Find("ShipBack"));
    }

    protected static void PassRoute()
    {
        // Markers are hit in order from Path1 to Path4, which is the order that lights each next
        // one.
        for (int i = 1; i <= 4; i++)
            EngineHost.Collide(Find("Ship"), Find("Path" + i));
    }
}
