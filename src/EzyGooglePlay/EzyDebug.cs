/*
 * Logs EzyGP_Editor's static leaderboard ID, the value Awake passes to InitLeaderboardID.
 */
using UnityEngine;
using EzyGooglePlay;

namespace EzyGooglePlay
{
    public class EzyDebug : MonoBehaviour
    {
        public static void LeaderboardIDTest()
        {
            Debug.Log(EzyGP_Editor.enterYourLeaderboardID);
        }
    }
}
