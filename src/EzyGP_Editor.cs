/*
 * Copies inspector settings into EzyGooglePlay's static state in Awake: the debug flag checked by
 * the logging calls, the achievement IDs that Achievements indexes, and the default leaderboard
 * ID.
 */
using UnityEngine;
using EzyGooglePlay;

public class EzyGP_Editor : MonoBehaviour
{
    [Header("Use console debugging?")]
    public bool useDebugging;
    public static bool checkDebug;

    [HideInInspector]
    public static string enterYourLeaderboardID;

    [Header("Enter your AchievementsIDs")]
    public System.Collections.Generic.List<string> getAchievementID;

    [Header("Fill out if you have only one leaderboard")]
    [HideInInspector]
    public bool IHaveOnlyOneLeaderboard = true;

    private void Awake()
    {
        // checkDebug is set first so the calls below already log according to it.
        if (useDebugging)
        {
            checkDebug = true;
        }
        else
        {
            checkDebug = false;
        }
        // Achievements copies this list into its own array, so list index 0 maps to Unlock index
        // 0.
        Achievements.GetAchievementIDs(getAchievementID);
        if (IHaveOnlyOneLeaderboard) Leaderboard.InitLeaderboardID(enterYourLeaderboardID);
    }

    void Start()
    {

    }

    void Update()
    {

    }
}
