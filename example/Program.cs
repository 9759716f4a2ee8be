// One short round, as a player would play it, with the engine's part done by Scenes on the
// stand-in of stubs/: the title and menu, level 1 from the help taps to the level-complete page,
// back to the menu, then level 2, where the ship hits an obstacle.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

static void Say(string text) { Console.WriteLine("> " + text); }

// Lists the active menu pages by name; with none active, DefaultIfEmpty reads "the title".
static string Pages()
{
    MenuManagerScript menu = MenuManagerScript.Instance;
    return "pages up: " + string.Join(", ", new[] { menu.Menu_Setup, menu.LvlSel_Setup, menu.Sett_Setup, menu.Store_Setup, menu.DailyBonusPage, menu.FreeCoinsPage }
        .Where(page => page.activeSelf).Select(page => page.name).DefaultIfEmpty("the title"));
}

// Both ship halves enter the zone, front then back; Collide drops either entry unless both objects
// are active with enabled colliders.
static void Dock(string zone)
{
    GameObject dock = GameObject.Find(zone);
    EngineHost.Collide(dock, GameObject.Find("ShipFront"));
    EngineHost.Collide(dock, GameObject.Find("ShipBack"));
}

Scenes.Load("Menu");
Scenes.Run(2);
Say("Title: " + Pages() + "; sign-in button: " + MenuManagerScript.Instance.SignIn.text);
BtnAct_AdsRelatedScript.myScript.Authenticate();
Scenes.Run(3);
Say("After signing in, the button says: " + MenuManagerScript.Instance.SignIn.text);
MenuManagerScript.Instance.Menuu_Come();
Scenes.Run(2);
Say("Play on the title: " + Pages());
MenuManagerScript.Instance.LvlSel_Come();
Scenes.Run(2);
// lvlNumber is 0-based, so 1 is added.
Say("Play on the menu: " + Pages() + "; level icon shown: " + (LevelSelectionManagerScript.lvlNumber + 1));

// Level 1 is never locked, as UnlockedLevels is at least 1; the loading scene forwards to GamePlay
// in its first frame, and the rest of the 1.5 s runs there.
LevelSelectionManagerScript.Instance.SelectLevel(1);
Scenes.Run(1.5f);
Say("Level " + GameManager.PresentLevel + " starts. Agent: " + GameObject.Find("Agent_Text").GetComponent<UnityEngine.UI.Text>().text.Replace("\n", " "));
Say("Help (game paused, time scale " + Time.timeScale + "): " + HelpPageScript.Instance.MaterInst.text);
for (int tap = 1; tap <= 4; tap++)
{
    HelpPageScript.Instance.On_Touch_Normal();
    // Run counts unscaled seconds, so frames go on at time scale 0, but Time.time and Invoke
    // delays advance only with scaled time.
    Scenes.Run(3.5f);
    Say("Tap " + tap + ": " + (HelpPageScript.Instance.gameObject.activeSelf
        ? (HelpPageScript.Instance.WarningSet.activeSelf ? "hint: " + HelpPageScript.Instance.MaterInst.text.Trim() : "no hint") : "help page closed"));
}

GameObject ship = GameObject.FindGameObjectWithTag("Vehicle");
Dock("PickUp");
Say("Docked at the pickup: driving controls " + (GameManager.Instance.MyCarGui.activeSelf ? "up" : "hidden") + ", ship held: " + ship.GetComponent<Rigidbody>().isKinematic);
Scenes.Run(8);
Say("Passengers aboard; driving controls " + (GameManager.Instance.MyCarGui.activeSelf ? "up" : "hidden") + ", ship held: " + ship.GetComponent<Rigidbody>().isKinematic);
GearSystem.Instance.gearSlider.value = 4;
GearSystem.Instance.gearSlider.GetComponent<ResetValue>().OnPointerUp(new PointerEventData());
Say("Lever released: gear " + GearSystem.Instance.gearSlider.value);
for (int marker = 1; marker <= 4; marker++)
{
    // The ship is the trigger side, as Path_Follow is on it; it counts only marker PathNumber + 1,
    // so markers go in order 1 to 4.
    EngineHost.Collide(ship, GameObject.Find("Path" + marker));
    Scenes.Run(1);
    Say("Passed route marker " + Path_Follow.PathRefScript.PathNumber + "; lit now: "
        + string.Join(", ", PathGlowOn.PathGlowScript.pathArray.Where(path => path.activeSelf).Select(path => path.name))
        + (GameManager.AllStarsCollected ? "; all stars collected" : ""));
}
Dock("Drop");
// If the drop starts Call_PassengersToDrop with three passengers, LevelComplete comes 0.5 + 6.5 +
// 7 / 8 = 7.875 s later, inside these 9 s.
Scenes.Run(9);
LevelCompletePageScript complete = LevelCompletePageScript.Instance;
Say("Level complete: level score " + complete.LevelScore_V.text + ", bonus " + complete.BonusScore_V.text + ", total "
    + complete.TotalScore_V.text + ", cash " + complete.Cash_Avail.text + ", added " + complete.Added_Cash.text);
complete.OnVideoClick();
Say("After the rewarded video, cash: " + complete.Cash_Avail.text);

GameManager.Instance.GoToMenu();
Scenes.Run(4);
Say("Back at the menu: " + Pages() + "; cash " + StoreManager.GetCash());
MenuManagerScript.Instance.LvlSel_Come();
Scenes.Run(2);
// Level 2 is open because LevelComplete saved at least PresentLevel + 1 = 2 levels; a locked one
// would open the unlock popup.
LevelSelectionManagerScript.Instance.SelectLevel(2);
Scenes.Run(1.5f);
Say("Level " + GameManager.PresentLevel + " starts; the help page stays hidden: " + !HelpPageScript.Instance.WarningSet.activeSelf);
// ShipFront entering Trig_LC sets sv_levelFailed and calls LevelFail, which shows the fail page
// once.
EngineHost.Collide(GameObject.Find("Obstacle"), GameObject.Find("ShipFront"));
Scenes.Run(3);
GameObject failPage = GameManager.Instance.LevelFailPage;
Say("The ship hit an obstacle. Level failed: " + failPage.GetComponent<LevelFailPageScript>().MatterReason.text
    + " / " + GameObject.Find("FailTyped").GetComponent<UnityEngine.UI.Text>().text + "; score " + failPage.GetComponent<LevelFailPageScript>().TotalScore_V.text);
