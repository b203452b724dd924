/*
 * Exposes instance methods that a UI Button's click event can call, each forwarding to a static
 * Achievements, Leaderboard or Stats method of EzyGooglePlay.
 */
using UnityEngine;
using EzyGooglePlay;

public class EzyButton : MonoBehaviour
{
    #region - - - - - - Include these methods if you want to use UI Buttons. - - - - - -
    public void ShowSpecificAchievementsUI(string enterYourSpecificAchievementsUI_ID)
    {
        Achievements.ShowAchievements(enterYourSpecificAchievementsUI_ID);
    }
    public void ShowAchievementsUI()
    {
        Achievements.ShowAchievements();
    }
    public void ShowSpecificLeaderboardUI(string enterYourSpecificLeaderboardID)
    {
        Leaderboard.ShowLeaderboard(enterYourSpecificLeaderboardID);
    }
    public void ShowLeaderboardUI()
    {
        Leaderboard.ShowLeaderboard();
    }
    /// <summary>
    /// Stats.GetPlayerStats queries only when already signed in, whereas the Show wrappers start
    /// sign-in instead of opening a UI.
    /// </summary>
    public void GetPlayerStats()
    {
        Stats.GetPlayerStats();
    }
    #endregion
}
