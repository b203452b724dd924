using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
namespace EzyGooglePlay
{
    /// <summary>
    /// Sign-in entry point. Call it before any helper below that checks
    /// Social.localUser.authenticated, since those skip their work while signed out.
    /// </summary>
    public class Ezy : MonoBehaviour
    {
        #region - - - Public Methods - - -
        /// <summary>
        /// Init the Google Play Game Services
        /// </summary>
        public static void InitGooglePlay()
        {
            // Activate must run before Authenticate so that Social.localUser is served by the
            // Google Play plugin. Every sign-in path in this file keeps this order.
            PlayGamesPlatform.Activate();
            Social.localUser.Authenticate((bool success) =>
            {
                // This message is logged whether success is true or false.
                if (EzyGP_Editor.checkDebug) Debug.Log("Google Play Services LogIn successful");
            });

        }
        #endregion
    }

    public class Achievements : MonoBehaviour
    {
        #region - - - - - - Variables - - - - - -
        static string[] achievementID;
        #endregion

        #region - - - - - - Public Methods - - - - - -
        /// <summary>
        /// Receives achievement IDs from EzyGP_Editor.cs
        /// </summary>
        /// <param name="getAchievementID">Get achievement IDs from EzyGP_Editor.cs</param>
        public static void GetAchievementIDs(System.Collections.Generic.List<string> getAchievementID)
        {
            // Copies into a new array, so later edits to the list do not change the stored IDs. A
            // null list throws here. List order sets the index each ID gets, so [a, b] makes index
            // 1 refer to b.
            achievementID = new string[getAchievementID.Count];
            for (int i = 0; i < getAchievementID.Count; i++)
            {
                achievementID[i] = getAchievementID[i];
            }
            // An empty list gives a zero-length array, and then every index passed to Unlock or
            // IncrementAchievements throws.
            if (EzyGP_Editor.checkDebug) Debug.Log("You have " + achievementID.Length + " achievement IDs");
        }

        /// <summary>
        /// Unlock an Achievement by GooglePlay ID
        /// </summary>
        /// <param name="index">Enter the index of the Achievement where you want to execute this Action.</param>
        /// <param name="howSuccessful">The percentage amount that you want to unlock the achievement.</param>
        public static void Unlock(int index, float howSuccessful)
        {
            // While signed out, nothing is reported, no sign-in is started and nothing is logged.
            if (Social.localUser.authenticated)
            {
                // index must be in 0..Length-1 of the last GetAchievementIDs call. Until that call
                // achievementID is null, so this throws NullReferenceException.
                Social.ReportProgress(achievementID[index], howSuccessful, (bool success) =>
                {
                    if (EzyGP_Editor.checkDebug) Debug.Log("Achievement" + index + "is unlocked with a percentage of" + howSuccessful);
                });
            }
        }

        /// <summary>
        /// Increments the achievements by defined step.
        /// </summary>
        /// <param name="index">enter the achievements ID for your Achievement you want to step up.</param>
        /// <param name="steps">Enter the amount of steps you want to increment.</param>
        public static void IncrementAchievements(int index, int steps)
        {
            //Cause we want to use an increment, the social API won´t help us. 
            PlayGamesPlatform.Instance.IncrementAchievement(achievementID[index], steps, (bool success) =>
            {
                // Runs whether or not the player is signed in. The log ignores success.
                if (EzyGP_Editor.checkDebug) Debug.Log("Increment achievement" + index + " for " + steps);
            });
        }

        /// <summary>
        /// Shows the achievements default UI.
        /// </summary>
        public static void ShowAchievements()
        {
            // While signed out, this only starts sign-in and shows no UI. The caller has to call
            // again once sign-in has finished. The other Show methods follow the same rule.
            if (Social.localUser.authenticated)
            {
                Social.ShowAchievementsUI();
            }
            else
            {
                PlayGamesPlatform.Activate();
                Social.localUser.Authenticate((bool success) =>
                {

                });
            }
            // Logged in both branches, so it does not prove a UI opened.
            if (EzyGP_Editor.checkDebug) Debug.Log("Open Achievements");
        }

        /// <summary>
        /// Shows the achievements default UI or a specific one.
        /// </summary>
        /// <param name="enterYourSpecificAchievementsUI_ID">Find your achievements ID in the GooglePlay Developer Console or create one here <a href="https://support.google.com/googleplay/android-developer/table/6209140?hl=en">Configure achievements</a></param>
        public static void ShowAchievements(string enterYourSpecificAchievementsUI_ID)
        {
            if (Social.localUser.authenticated)
            {
                PlayGamesPlatform.Instance.ShowAchievementsUI();
            }
            else
            {
                PlayGamesPlatform.Activate();
                Social.localUser.Authenticate((bool success) =>
                {

                });
            }
            if (EzyGP_Editor.checkDebug) Debug.Log("Open AchievmentUI with ID" + enterYourSpecificAchievementsUI_ID);
        }
        #endregion
    }

    public class Leaderboard : MonoBehaviour
    {
        #region - - - - - - Variables - - - - - -
        /// <summary>
        /// Null until InitLeaderboardID runs. The one-argument PostIntScore and PostFloatScore post
        /// to whatever value was stored last.
        /// </summary>
        static string leaderBoardID;
        static string[] leaderBoardIndexIDs;
        #endregion

        #region - - - - - - Public Methods - - - - - -
        public static void InitLeaderboardID(string enterYourLeaderboardID)
        {
            leaderBoardID = enterYourLeaderboardID;
            if (EzyGP_Editor.checkDebug) Debug.Log("Your leaderboardID: " + enterYourLeaderboardID);
        }

        /// <summary>
        /// Shows the default leaderboard UI.
        /// </summary>
        public static void ShowLeaderboard()
        {
            if (Social.localUser.authenticated)
            {
                Social.ShowLeaderboardUI();
            }
            else
            {
                PlayGamesPlatform.Activate();
                Social.localUser.Authenticate((bool success) =>
                {

                });
            }
            if (EzyGP_Editor.checkDebug) Debug.Log("Open leaderboardUI");
        }

        /// <summary>
        /// Shows a specific leaderboard.
        /// </summary>
        /// <param name="LeaderboardID">Enter here a specific leaderboardID.</param>
        public static void ShowLeaderboard(string LeaderboardID)
        {
            if (Social.localUser.authenticated)
            {
                PlayGamesPlatform.Instance.ShowLeaderboardUI(LeaderboardID);
            }
            else
            {
                PlayGamesPlatform.Activate();
                Social.localUser.Authenticate((bool success) =>
                {

                });
            }
            if (EzyGP_Editor.checkDebug) Debug.Log("Open specific leaderboardUI: " + LeaderboardID);
        }

        /// <summary>
        /// Post your score as integer value. Uses the leaderboard from EzyGoogle Play.
        /// </summary>
        /// <param name="yourValue">Your value you want to post.</param>
        public static void PostIntScore(int yourValue)
        {
            // While signed out, the score is dropped with no retry, yet the debug log still
            // reports it as posted.
            if (Social.localUser.authenticated)
            {
                Social.ReportScore(yourValue, leaderBoardID, (bool success) =>
                {

                });
            }
            if (EzyGP_Editor.checkDebug) Debug.Log("Post" + yourValue + " to" + leaderBoardID);
        }

        /// <summary>
        /// Post your score as integer value. Uses a specific leaderboard.
        /// </summary>
        /// <param name="yourValue">Your value you want to post.</param>
        /// <param name="postToSpecificLeaderboard">Enter the specific leaderboardID.</param>
        public static void PostIntScore(int yourValue, string postToSpecificLeaderboard)
        {
            if (Social.localUser.authenticated)
            {
                Social.ReportScore(yourValue, postToSpecificLeaderboard, (bool success) =>
                {

                });
            }
            if (EzyGP_Editor.checkDebug) Debug.Log("Post" + yourValue + " to" + postToSpecificLeaderboard);
        }

        /// <summary>
        /// Post your score as float value. Uses the leaderboard form EzyGoogle Play.
        /// </summary>
        /// <param name="yourValue">Your value you want to post.</param>
        public static void PostFloatScore(float yourValue)
        {
            if (Social.localUser.authenticated)
            {
                // The cast truncates toward zero: 12.9 posts 12 and -3.7 posts -3. Values outside
                // the long range give an unspecified result.
                Social.ReportScore((long)yourValue, leaderBoardID, (bool success) =>
               {

               });
            }
            if (EzyGP_Editor.checkDebug) Debug.Log("Post" + yourValue + " to" + leaderBoardID);
        }

        /// <summary>
        /// Post your score as float value. Uses a specific leaderboard.
        /// </summary>
        /// <param name="yourValue">>Your value you want to post.</param>
        /// <param name="postToSpecificLeaderboard">Enter the specific leaderboardID.</param>
        public static void PostFloatScore(float yourValue, string postToSpecificLeaderboard)
        {
            if (Social.localUser.authenticated)
            {
                // Same truncation as the float overload that uses leaderBoardID.
                Social.ReportScore((long)yourValue, postToSpecificLeaderboard, (bool success) =>
                {

                });
            }
            if (EzyGP_Editor.checkDebug) Debug.Log("Post" + yourValue + " to" + postToSpecificLeaderboard);
        }
        #endregion
    }

    public class Stats : MonoBehaviour
    {
        #region - - - - - - Public Methods - - - - - -
        public static void GetPlayerStats()
        {
            // The cast to PlayGamesLocalUser below needs Activate to have run. Otherwise
            // Social.localUser is not the plugin's user and the cast throws.
            if (Social.localUser.authenticated)
            {
                ((PlayGamesLocalUser)Social.localUser).GetStats((rc, stats) =>
                {
                    if (rc <= GooglePlayGames.BasicApi.CommonStatusCodes.Success)
                    {
                        if (stats.HasDaysSinceLastPlayed())
                        {
                            if (EzyGP_Editor.checkDebug) Debug.Log("Days since last played: " + stats.DaysSinceLastPlayed);
                        }
                    }
                });
            }
            if (EzyGP_Editor.checkDebug) Debug.Log("Open statistics");
        }

        #endregion
    }

    public class Events : MonoBehaviour
    {
        #region - - - - - - Public Methods - - - - - -
        /// <summary>
        /// Increments the event. Its a working example.
        /// </summary>
        /// <param name="yourEventID">Enter here your event ID from GooglePlay Developer Console.</param>
        /// <param name="stepsToIncrement">How much the event will be incremented.</param>
        public static void IncrementEvent(string yourEventID, uint stepsToIncrement)
        {
            // uint keeps the step count from going below zero. While signed out, the increment is
            // dropped.
            if (Social.localUser.authenticated)
            {
                PlayGamesPlatform.Instance.Events.IncrementEvent(yourEventID, stepsToIncrement);
            }
            if (EzyGP_Editor.checkDebug) Debug.Log("Event: " + yourEventID + "increments" + stepsToIncrement);
        }
        #endregion
    }
}
