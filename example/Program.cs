// The start: does the engine's part (makes the components, sets their Inspector fields, runs
// Awake) and a game's part (calls the helpers, clicks the buttons), then shows what the stand-in
// of the Play Games service holds.
using System;
using System.Collections.Generic;
using System.Reflection;
using EzyGooglePlay;
using GooglePlayGames;
using UnityEngine;

var settings = new EzyGP_Editor { useDebugging = true, getAchievementID = new List<string> { "achievement_first_win", "achievement_ten_wins" } };
EzyGP_Editor.enterYourLeaderboardID = "leaderboard_high_scores";
typeof(EzyGP_Editor).GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(settings, null);

Ezy.InitGooglePlay();
Achievements.Unlock(0, 100f);
Achievements.IncrementAchievements(1, 3);
Leaderboard.PostIntScore(1200);
Leaderboard.PostFloatScore(12.9f, "leaderboard_best_times");
Events.IncrementEvent("event_games_played", 2);
((PlayGamesLocalUser)Social.localUser).Stats.DaysSinceLastPlayed = 3;
Stats.GetPlayerStats();

var button = new EzyButton();
button.ShowAchievementsUI();
button.ShowSpecificAchievementsUI("achievement_first_win");
button.ShowLeaderboardUI();
button.ShowSpecificLeaderboardUI("leaderboard_high_scores");
button.GetPlayerStats();
EzyDebug.LeaderboardIDTest();

foreach (var (id, count) in PlayGamesPlatform.Instance.Events.Counts)
    Console.WriteLine($"[service] event {id}: count {count}");
