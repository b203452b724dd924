using System;
using System.IO;
using EzyGooglePlay;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using Xunit;

// The helpers keep static state, so every test is in this one class and runs one at a time.
public class JobTests
{
    readonly StringWriter log = new StringWriter();

    public JobTests()
    {
        PlayGamesPlatform.Instance = null;
        Social.Active = new LocalPlatform();
        Console.SetOut(log);
    }

    [Fact]
    public void SignIn()
    {
        Achievements.GetAchievementIDs(new() { "a" });
        Achievements.Unlock(0, 100f);
        Assert.Null(PlayGamesPlatform.Instance);
        Ezy.InitGooglePlay();
        Assert.True(Assert.IsType<PlayGamesLocalUser>(Social.localUser).authenticated);
    }
}
