/*
 * Keeps the first instance alive across scene loads, destroys any later copies, and reports
 * achievements to Google Play Games.
 */
using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class SELNONO_GoogleAchievement : MonoBehaviour {
    public static SELNONO_GoogleAchievement Instance;

    void Awake()
    {
        if (!Instance)
        {
            Instance = this;
            DontDestroyOnLoad(this);
        }
        else
            Destroy(gameObject);
    }

    /// <summary>
    /// Simple achievements report 100 percent progress; others advance five steps per call, and
    /// both callbacks ignore success.
    /// </summary>
    public void Unlock_Achievement(string achievementID, bool isSimple)
    {
        if (isSimple)
        {
            Social.ReportProgress(achievementID, 100, success => { });
        }
        else
        {
            PlayGamesPlatform.Instance.IncrementAchievement(achievementID, 5, success => { });
        }
    }   
}
