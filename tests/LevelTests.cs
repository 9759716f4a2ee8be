using System.Linq;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class LevelTests : GameTest
{
    /// <summary>
    /// Find returns null for an inactive object, so this throws instead of returning text when the
    /// named object is hidden.
    /// </summary>
    static string TextOf(string name) { return Find(name).GetComponent<Text>().text; }

    [Fact]
    public void LevelOneHelpStepsThroughItsHintsTapByTap()
    {
        Level(1);
        Scenes.Run(1);
        HelpPageScript help = HelpPageScript.Instance;
        // While the first hint shows, time is expected to stand still; the next tap and one second
        // of frames bring the scale back to 1.
        Assert.Equal(0f, Time.timeScale);
        Assert.Contains("within the time limit", help.MaterInst.text);

        help.On_Touch_Normal();
        Assert.False(help.WarningSet.activeSelf);
        Scenes.Run(1);
        Assert.Equal(1f, Time.timeScale);
        Assert.Contains("Use Lever", help.MaterInst.text);
        Assert.True(help.Hand_Slid.activeSelf);

        help.On_Touch_Normal();
        // Each later hint is read after 3.5 seconds, and the hand pointer moves from the lever to
        // the wheel and back again.
        Scenes.Run(3.5f);
        Assert.Equal("Use wheel to turn ship.", help.MaterInst.text);
        Assert.Equal((true, false), (help.Hand_Ster.activeSelf, help.Hand_Slid.activeSelf));

        help.On_Touch_Normal();
        Scenes.Run(3.5f);
        Assert.Equal("Tap and drag to change Camera View.", help.MaterInst.text);
        Assert.Equal((false, true), (help.Hand_Ster.activeSelf, help.Hand_Slid.activeSelf));

        help.On_Touch_Normal();
        Assert.False(help.gameObject.activeSelf);
    }

    [Fact]
    public void TheStartOfLevelDialoguePlaysThenClears()
    {
        Level(2);
        Assert.StartsWith("Hai..", TextOf("Agent_Text"));
        Assert.Equal(string.Empty, TextOf("Driver_Text"));
        Scenes.Run(2);
        Assert.StartsWith("Ok..Boss", TextOf("Driver_Text"));
        Scenes.Run(3);
        // Find skips inactive objects, so these checks pass whether the pictures were hidden or
        // taken away.
        Assert.Null(Find("DriverPic"));
        Assert.Null(Find("AgentPic"));
    }

    [Fact]
    public void DockingAtThePickupBoardsThePassengers()
    {
        Level(2);
        GameObject pickUp = Find("PickUp");
        Rigidbody ship = Find("Ship").GetComponent<Rigidbody>();
        GameObject[] passengers = PassengersInOut.Instance.Chars;
        // A contact at the bow alone leaves the ship free; the stern contact that follows docks
        // it.
        EngineHost.Collide(pickUp, Find("ShipFront"));
        Assert.False(ship.isKinematic);

        EngineHost.Collide(pickUp, Find("ShipBack"));
        Assert.True(ship.isKinematic);
        Assert.False(Find("Bobble").GetComponent<ShipBobble>().enabled);
        Assert.False(GameManager.Instance.MyCarGui.activeSelf);
        Assert.False(pickUp.GetComponent<BoxCollider>().enabled);
        Scenes.Run(8);
        Assert.Equal(3, passengers.Length);
        Assert.All(passengers, passenger => Assert.False(passenger.activeSelf));
        Assert.False(ship.isKinematic);
        Assert.True(GameManager.Instance.MyCarGui.activeSelf);
    }

    [Fact]
    public void RouteMarkersLightOneByOneInOrder()
    {
        Level(2);
        GameObject ship = Find("Ship");
        GameObject[] markers = PathGlowOn.PathGlowScript.pathArray;
        Assert.Equal(new[] { "Path1" }, markers.Where(marker => marker.activeSelf).Select(marker => marker.name));
        // The same marker hit twice is expected to count once, which leaves PathNumber at 1 and
        // lights only the second marker.
        EngineHost.Collide(ship, markers[0]);
        EngineHost.Collide(ship, markers[0]);
        Assert.Equal(1, Path_Follow.PathRefScript.PathNumber);
        Assert.True(markers[1].activeSelf);
        Assert.False(markers[2].activeSelf);
        EngineHost.Collide(ship, markers[1]);
        EngineHost.Collide(ship, markers[2]);
        // The stars flag is expected to turn true only when the fourth marker is hit.
        Assert.False(GameManager.AllStarsCollected);
        EngineHost.Collide(ship, markers[3]);
        Assert.True(GameManager.AllStarsCollected);
    }

    [Fact]
    public void DroppingWithAllStarsCompletesTheLevel()
    {
        PlayGamesPlatform.Instance.Authenticate(signedIn => { });
        // Three levels are unlocked, so finishing level 3 should raise the count to 4.
        PlayerPrefs.SetInt(StaticVariables.prefs_Lvls, 3);
        Level(3);
        Dock("PickUp");
        Scenes.Run(8);
        PassRoute();
        Scenes.Run(1);
        Dock("Drop");
        Assert.True(StaticVariables.sv_levelComplete);
        // One second after docking, the passengers are out and the page is still hidden; the page
        // is checked again eight seconds later.
        Scenes.Run(1);
        Assert.All(PassengersInOut.Instance.Chars, passenger => Assert.True(passenger.activeSelf));
        Assert.False(GameManager.Instance.LevelCompletePage.activeSelf);
        Scenes.Run(8);

        LevelCompletePageScript page = LevelCompletePageScript.Instance;
        // The bonus is 10 per whole second of the limit. A TimeLimit of 150.7 truncates to 150 and
        // gives 1500, so the total is 300 + 1500 = 1800, and that is also the cash because prefs
        // start empty.
        int bonus = 10 * (int)TimeManager.Instance.TimeLimit;
        Assert.True(page.gameObject.activeSelf);
        Assert.True(bonus > 1000);
        Assert.Equal(("300", bonus.ToString(), (300 + bonus).ToString()), (page.LevelScore_V.text, page.BonusScore_V.text, page.TotalScore_V.text));
        Assert.Equal(("$: " + (300 + bonus), "$: " + (300 + bonus)), (page.Cash_Avail.text, page.Added_Cash.text));
        Assert.Equal(300 + bonus, PlayerPrefs.GetInt("SHIPSIMULATOR"));
        Assert.Equal(4, PlayerPrefs.GetInt(StaticVariables.prefs_Lvls));
        Assert.Contains("achievement_0", PlayGamesPlatform.Instance.unlockedAchievements);

        // The rewarded video adds coins, which the page's cash follows.
        page.OnVideoClick();
        Assert.Equal((300 + bonus + AdsManager.Instance.RewardCoins).ToString(), page.Cash_Avail.text);
    }

    [Fact]
    public void TheLevelEndsOnlyOnce()
    {
        Level(2);
        // Two completions and a failure in a row must pay only once and show no fail page.
        GameManager.Instance.LevelComplete();
        GameManager.Instance.LevelComplete();
        GameManager.Instance.LevelFail();
        Scenes.Run(0.5f);
        Assert.Equal(GameManager.TOTALSCORE, StoreManager.GetCash());
        Assert.False(GameManager.Instance.LevelFailPage.activeSelf);
    }

    [Theory]
    [InlineData("no stars", "You did not collect all the stars!", "All Stars are not Collected!")]
    [InlineData("hit", "Do not hit ships and other objects!", "Avoid Hitting Opponent Ships!")]
    [InlineData("time-out", "Sorry! Time-Out", "TimeUp! You can Do Better.")]
    public void AFailedLevelShowsItsOwnReason(string ending, string reason, string typed)
    {
        // This saved cash is what the fail page shows as the total.
        PlayerPrefs.SetInt("SHIPSIMULATOR", 450);
        // What the last level left behind is cleared when this one starts.
        GameManager.AllStarsCollected = Trig_LC.IsHit = TimeManager.timerfalse = StaticVariables.sv_levelFailed = true;
        Level(2);
        if (ending == "no stars")
            Dock("Drop");
        else if (ending == "hit")
            EngineHost.Collide(Find("Obstacle"), Find("ShipBack"));
        else
            TimeManager.Instance.TimeLimit = 1;
        Scenes.Run(1.5f);
        LevelFailPageScript page = GameManager.Instance.LevelFailPage.GetComponent<LevelFailPageScript>();
        Assert.True(page.gameObject.activeSelf);
        Assert.Equal((reason, "450"), (page.MatterReason.text, page.TotalScore_V.text));
        // The typed line is still incomplete after 1.5 seconds and whole two seconds later.
        Assert.NotEqual(typed, TextOf("FailTyped"));
        Scenes.Run(2);
        Assert.Equal(typed, TextOf("FailTyped"));
    }

    [Fact]
    public void TheLevelSoundButtonTogglesVolumeAndPicture()
    {
        Level(2);
        GUITexture button = Find("SoundButton").GetComponent<GUITexture>();
        // At full volume the button shows the SoundOff picture; one click mutes the sound and
        // swaps it to SoundOn.
        Assert.Equal((1f, "SoundOff"), (AudioListener.volume, button.texture.name));
        ClickEventManager.CheckGUIClick("SoundButton");
        Assert.Equal((0f, "SoundOn"), (AudioListener.volume, button.texture.name));
    }

    [Fact]
    public void ReleasingTheLeverReturnsTheGearToTwo()
    {
        Level(2);
        Slider lever = GearSystem.Instance.gearSlider;
        lever.value = 4;
        // Releasing the lever sets it back to 2, whatever gear it was left in.
        lever.GetComponent<ResetValue>().OnPointerUp(new PointerEventData());
        Assert.Equal(2f, lever.value);
    }

    [Fact]
    public void TheSeaSwapsMaterialsAndTheObstacleBlinksRed()
    {
        Level(2);
        Renderer sea = Find("Sea").GetComponent<Renderer>();
        Renderer obstacle = Find("Obstacle").GetComponent<Renderer>();
        Material[] themes = Find("Sea").GetComponent<ChangeMatScript>().themes;
        // Red is read before any frames run, so a different value two seconds in shows the blink.
        float red = obstacle.material.color.r;
        Assert.Same(themes[0], sea.material);
        Scenes.Run(2);
        Assert.Same(themes[1], sea.material);
        Assert.NotEqual(red, obstacle.material.color.r);
        Scenes.Run(2);
        Assert.Same(themes[0], sea.material);
        // The blink phase is not fixed here, so only the range of the red channel is checked.
        Assert.InRange(obstacle.material.color.r, 0f, 1f);
    }
}
