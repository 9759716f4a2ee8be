// Stand-in for the Google Play Games sign-in service, which cannot be reached here: a local player
// signs in and out; achievements reported while signed in are remembered; the achievement and
// leaderboard screens only print that they open.
using System;
using System.Collections.Generic;

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static readonly PlayGamesPlatform Instance = new PlayGamesPlatform();
        public readonly HashSet<string> unlockedAchievements = new HashSet<string>();
        bool authenticated;

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            callback(true);
        }

        public void SignOut() { authenticated = false; }

        public bool IsAuthenticated() { return authenticated; }

        public void ReportProgress(string achievementId, double progress)
        {
            if (authenticated && progress >= 100)
                unlockedAchievements.Add(achievementId);
        }

        public void ShowAchievementsUI() { Console.WriteLine("Play Games: the achievements screen opens"); }

        public void ShowLeaderboardUI(string leaderboardId)
        {
            Console.WriteLine("Play Games: the leaderboard screen opens for " + (leaderboardId ?? "all boards"));
        }
    }
}
