// Stand-in for the Google Play Games plugin for Unity and its game service (GooglePlayGames,
// GooglePlayGames.BasicApi): not the plugin, only the members that src/ calls. The player signs in
// at once; while signed in, what is reported is kept in memory, and the Show...UI calls write it to
// standard output in place of the plugin's screens.
using System;
using System.Collections.Generic;
using System.Linq;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
    public enum CommonStatusCodes { Success = 0 }

    public class PlayerStats
    {
        /// <summary>Set by a caller of the stand-in; -1 (the default) means none.</summary>
        public int DaysSinceLastPlayed = -1;
        public bool HasDaysSinceLastPlayed() => DaysSinceLastPlayed >= 0;
    }
}

namespace GooglePlayGames
{
    public class PlayGamesLocalUser : ILocalUser
    {
        public PlayerStats Stats = new PlayerStats();
        public bool authenticated { get; private set; }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            callback(true);
        }

        public void GetStats(Action<CommonStatusCodes, PlayerStats> callback) => callback(CommonStatusCodes.Success, Stats);
    }

    public class EventsClient
    {
        readonly ILocalUser user;
        public Dictionary<string, ulong> Counts = new Dictionary<string, ulong>();
        public EventsClient(ILocalUser user) { this.user = user; }

        public void IncrementEvent(string eventID, uint steps)
        {
            if (user.authenticated) Counts[eventID] = Counts.GetValueOrDefault(eventID) + steps;
        }
    }

    public class PlayGamesPlatform : ISocialPlatform
    {
        /// <summary>Made by Activate; set to null to start again signed out.</summary>
        public static PlayGamesPlatform Instance { get; set; }
        public Dictionary<string, double> Progress = new Dictionary<string, double>();
        public Dictionary<string, int> Steps = new Dictionary<string, int>();
        public Dictionary<string, long> Scores = new Dictionary<string, long>();
        public EventsClient Events { get; }
        public ILocalUser localUser { get; } = new PlayGamesLocalUser();

        PlayGamesPlatform() { Events = new EventsClient(localUser); }

        public static void Activate()
        {
            Instance ??= new PlayGamesPlatform();
            Social.Active = Instance;
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (localUser.authenticated) Progress[achievementID] = progress;
            callback(localUser.authenticated);
        }

        public void IncrementAchievement(string achievementID, int steps, Action<bool> callback)
        {
            if (localUser.authenticated) Steps[achievementID] = Steps.GetValueOrDefault(achievementID) + steps;
            callback(localUser.authenticated);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (localUser.authenticated) Scores[board] = Math.Max(score, Scores.GetValueOrDefault(board, long.MinValue));
            callback(localUser.authenticated);
        }

        public void ShowAchievementsUI()
        {
            foreach (var id in Progress.Keys.Union(Steps.Keys))
                Console.WriteLine($"[screen] achievement {id}: progress {Progress.GetValueOrDefault(id)}, steps {Steps.GetValueOrDefault(id)}");
        }

        public void ShowLeaderboardUI()
        {
            foreach (var board in Scores.Keys) ShowLeaderboardUI(board);
        }

        public void ShowLeaderboardUI(string board) =>
            Console.WriteLine($"[screen] leaderboard {board}: best {(Scores.TryGetValue(board, out var best) ? best : "none")}");
    }
}
