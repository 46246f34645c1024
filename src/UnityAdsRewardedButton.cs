using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdsRewardedButton : MonoBehaviour
{
    /// <summary>
    /// Raised when the rewarded ad played to the end. GamePoint.Update consumes it with reward12.
    /// </summary>
    public static bool rewar;

    // Called by the continue button on the fail screen.
    public void ShowRewardedAd()
    {
        if (Advertisement.IsReady())
        {
            ShowOptions options = new ShowOptions();
            options.resultCallback = HandleShowResult;
            Advertisement.Show("rewardedVideo", options);
        }
    }

    void HandleShowResult(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            rewar = true;
        }
    }
}
