/*
 * Fronts Google Play Games through PlayGamesPlatform.Instance, with the handler reachable by a
 * static Instance set in Awake. The sign-in button toggles: signed in, it signs out and reports
 * false at once; otherwise it asks to authenticate and reports what the platform returns. Every
 * report goes to PlayGamesSignInEvent subscribers, if any.
 */
using System;
using GooglePlayGames;
using UnityEngine;

/// <summary>
/// Google Play Games: sign-in, achievements and leaderboards. Each sign-in result is raised as
/// PlayGamesSignInEvent.
/// </summary>
public class PlayGameServicesHandler : MonoBehaviour
{
    public static PlayGameServicesHandler Instance;
    public static event Action<bool> PlayGamesSignInEvent;
    public string[] achievementIds;

    void Awake()
    {
        Instance = this;
    }

    public bool IsSignedIn()
    {
        return PlayGamesPlatform.Instance.IsAuthenticated();
    }

    public void PlayGamesButtonClick()
    {
        if (IsSignedIn())
        {
            PlayGamesPlatform.Instance.SignOut();
            SignInResult(false);
        }
        else
        {
            PlayGamesPlatform.Instance.Authenticate(SignInResult);
        }
    }

    void SignInResult(bool signedIn)
    {
        if (PlayGamesSignInEvent != null)
        {
            PlayGamesSignInEvent(signedIn);
        }
    }

    public void ShowAcheivements()
    {
        PlayGamesPlatform.Instance.ShowAchievementsUI();
    }

    public void ShowLeaderBoard(string leaderboardId)
    {
        PlayGamesPlatform.Instance.ShowLeaderboardUI(leaderboardId);
    }

    public void UnlockAchievement(int i)
    {
        // The index is into achievementIds; 100 marks it complete.
        PlayGamesPlatform.Instance.ReportProgress(achievementIds[i], 100.0);
    }
}
