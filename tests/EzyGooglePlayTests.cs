/*
 * Tests the EzyGooglePlay helpers against the in-memory PlayGamesPlatform. Each test reads its
 * results from the platform's Progress, Steps, Scores and Events.Counts dictionaries, and from
 * console output captured in a StringWriter. The constructor first signs out, then resets the
 * static leaderboard ID, then redirects the console. Most tests call Awake, which hands the
 * settings to the helpers, before Ezy.InitGooglePlay, which the tests expect to sign the player
 * in.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using EzyGooglePlay;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using Xunit;

// The helpers keep static state, so every test is in this one class and runs one at a time,
// starting signed out. Results are read from the stand-in service and from the debug log.
public class EzyGooglePlayTests
{
    /// <summary>
    /// Debug.Log and the Show...UI screens both write to Console, so this one writer captures
    /// everything; xUnit builds a new class instance, and so a new writer, for each test.
    /// </summary>
    readonly StringWriter log = new StringWriter();
    static PlayGamesPlatform Service => PlayGamesPlatform.Instance;

    public EzyGooglePlayTests()
    {
        // Activate only builds a platform when Instance is null (??=), so without this a test
        // would reuse the previous test's signed-in user and its stored results.
        SignOut();
        // enterYourLeaderboardID is static, so a value set by one test, such as "ignored", would
        // otherwise carry into the next.
        EzyGP_Editor.enterYourLeaderboardID = "board";
        Console.SetOut(log);
    }

    static void SignOut()
    {
        PlayGamesPlatform.Instance = null;
        // Social.Active still points at the old platform until it is replaced, so clearing
        // Instance alone would not sign the player out.
        Social.Active = new LocalPlatform();
    }

    // Runs the settings component's private Awake as the engine does.
    static void Awake(string[] ids, bool debug = true, bool oneBoard = true)
    {
        var settings = new EzyGP_Editor { useDebugging = debug, getAchievementID = new List<string>(ids), IHaveOnlyOneLeaderboard = oneBoard };
        // Awake is private, so it is found by reflection; if it were renamed, GetMethod would
        // return null and Invoke would throw NullReferenceException.
        typeof(EzyGP_Editor).GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(settings, null);
    }

    static void SignedIn(string[] ids)
    {
        Awake(ids);
        Ezy.InitGooglePlay();
    }

    [Fact]
    public void SignIn()
    {
        Achievements.GetAchievementIDs(new() { "a" });
        Achievements.Unlock(0, 100f);
        // An Unlock before init goes to LocalPlatform, which stores nothing, and it must not
        // create the Play Games platform on its own.
        Assert.Null(PlayGamesPlatform.Instance);
        Ezy.InitGooglePlay();
        Assert.True(Assert.IsType<PlayGamesLocalUser>(Social.localUser).authenticated);
    }

    [Fact]
    public void SettingsComponentHandsOnDebugFlagAchievementIDsAndLeaderboardID()
    {
        SignedIn(["a", "b"]);
        Achievements.Unlock(1, 100f);
        Leaderboard.PostIntScore(1200);
        Assert.True(EzyGP_Editor.checkDebug);
        Assert.Equal(100, Service.Progress["b"]);
        Assert.Equal(1200, Service.Scores["board"]);

        EzyGP_Editor.enterYourLeaderboardID = "ignored";
        // With IHaveOnlyOneLeaderboard false, Awake is expected not to pass the static ID on, so
        // the score posted next must not reach "ignored".
        Awake([], oneBoard: false);
        Leaderboard.PostIntScore(1);
        Assert.False(Service.Scores.ContainsKey("ignored"));
    }

    [Fact]
    public void Unlock()
    {
        SignedIn(["a"]);
        Achievements.Unlock(0, 50f);
        Assert.Equal(50, Service.Progress["a"]);
        // The expected text has no spaces around the numbers; it has to match the helper's log
        // format exactly.
        Assert.Contains("Achievement0is unlocked with a percentage of50", log.ToString());
    }

    [Fact]
    public void IncrementAchievements()
    {
        SignedIn(["a"]);
        Achievements.IncrementAchievements(0, 3);
        Assert.Equal(3, Service.Steps["a"]);
    }

    [Fact]
    public void ShowAchievements()
    {
        SignedIn(["a"]);
        Achievements.Unlock(0, 100f);
        foreach (var show in new Action[] { Achievements.ShowAchievements, () => Achievements.ShowAchievements("a") })
        {
            // Clearing the log makes each pass's assertion see only the output of its own call.
            log.GetStringBuilder().Clear();
            show();
            Assert.Contains("[screen] achievement a: progress 100", log.ToString());
        }
    }

    [Fact]
    public void PostScoresToConfiguredAndNamedBoardsTruncatingFloats()
    {
        SignedIn([]);
        Leaderboard.PostIntScore(10);
        Leaderboard.PostFloatScore(12.9f);
        Leaderboard.PostIntScore(3, "named");
        Leaderboard.PostFloatScore(-3.7f, "float");
        // 12.9f becomes 12 and -3.7f becomes -3, so floats are truncated toward zero rather than
        // rounded (13) or floored (-4).
        Assert.Equal(12, Service.Scores["board"]);
        Assert.Equal(3, Service.Scores["named"]);
        Assert.Equal(-3, Service.Scores["float"]);
    }

    [Fact]
    public void ShowLeaderboards()
    {
        SignedIn([]);
        Leaderboard.PostIntScore(7, "x");
        Leaderboard.PostIntScore(8, "y");
        Leaderboard.ShowLeaderboard("x");
        Assert.Contains("[screen] leaderboard x: best 7", log.ToString());
        // Naming a board shows only that board; the call with no argument lists every key in
        // Scores.
        Assert.DoesNotContain("leaderboard y", log.ToString());
        Leaderboard.ShowLeaderboard();
        Assert.Contains("[screen] leaderboard y: best 8", log.ToString());
    }

    [Fact]
    public void PlayerStatsLogDaysSinceLastPlayedWhenThereAreSome()
    {
        SignedIn([]);
        Stats.GetPlayerStats();
        // DaysSinceLastPlayed defaults to -1, so HasDaysSinceLastPlayed is false and nothing is
        // logged until the value is set to 4.
        Assert.DoesNotContain("Days since", log.ToString());
        ((PlayGamesLocalUser)Social.localUser).Stats.DaysSinceLastPlayed = 4;
        Stats.GetPlayerStats();
        Assert.Contains("Days since last played: 4", log.ToString());
    }

    [Fact]
    public void IncrementEvent()
    {
        SignedIn([]);
        Events.IncrementEvent("e", 2);
        Assert.Equal(2UL, Service.Events.Counts["e"]);
    }

    [Fact]
    public void Buttons()
    {
        SignedIn(["a"]);
        Achievements.Unlock(0, 100f);
        Leaderboard.PostIntScore(7, "x");
        ((PlayGamesLocalUser)Social.localUser).Stats.DaysSinceLastPlayed = 4;
        var button = new EzyButton();
        button.ShowAchievementsUI();
        button.ShowSpecificAchievementsUI("x");
        button.ShowSpecificLeaderboardUI("x");
        button.ShowLeaderboardUI();
        button.GetPlayerStats();
        // The expected lines keep the helpers' own spelling, such as "Achievment", because
        // Contains matches text exactly.
        foreach (var line in new[] { "[screen] achievement a", "Open AchievmentUI with IDx", "[screen] leaderboard x",
                     "Open specific leaderboardUI: x", "Open leaderboardUI", "Days since last played: 4" })
            Assert.Contains(line, log.ToString());
    }

    [Fact]
    public void DebugCheckLogsLeaderboardID()
    {
        EzyDebug.LeaderboardIDTest();
        // No sign-in is needed; Trim removes the newline that Console.WriteLine adds after
        // "board".
        Assert.Equal("board", log.ToString().Trim());
    }

    [Fact]
    public void SignedOutHelpersReportNothingAndShowOnlySignsIn()
    {
        Awake(["a"]);
        Achievements.Unlock(0, 100f);
        Leaderboard.PostIntScore(1);
        Events.IncrementEvent("e", 1);
        Assert.DoesNotContain("unlocked", log.ToString());
        Assert.Null(PlayGamesPlatform.Instance);
        foreach (var show in new Action[] { Achievements.ShowAchievements, () => Achievements.ShowAchievements("x"),
                     Leaderboard.ShowLeaderboard, () => Leaderboard.ShowLeaderboard("x") })
        {
            // Each show call is expected to sign the player in, so the test signs out before every
            // pass to check each call on its own.
            SignOut();
            show();
            Assert.True(Social.localUser.authenticated);
        }
        Assert.DoesNotContain("[screen]", log.ToString());
    }

    [Fact]
    public void AchievementIDsAreCopiedAndAnEmptyListMakesUnlockThrow()
    {
        var ids = new List<string> { "a" };
        Achievements.GetAchievementIDs(ids);
        // Changing the caller's list after the hand-off must not change the ID that Unlock uses.
        ids[0] = "changed";
        Ezy.InitGooglePlay();
        Achievements.Unlock(0, 100f);
        Assert.True(Service.Progress.ContainsKey("a"));
        Achievements.GetAchievementIDs(new());
        // With an empty list, index 0 does not exist, and the test expects
        // IndexOutOfRangeException rather than a silent skip.
        Assert.Throws<IndexOutOfRangeException>(() => Achievements.Unlock(0, 100f));
    }

    [Fact]
    public void DebugOffLogsNothing()
    {
        Awake(["a"], debug: false);
        Ezy.InitGooglePlay();
        Achievements.Unlock(0, 100f);
        Leaderboard.PostIntScore(1);
        Assert.Empty(log.ToString());
    }
}
