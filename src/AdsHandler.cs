using UnityEngine;

/// <summary>
/// Asks the ad networks for ads. The networks (AdMob, Leadbolt, Chartboost) are not linked here:
/// each request is written with Debug.Log in their place. A plain singleton, like GameManager.
/// </summary>
public class AdsHandler
{
    private static AdsHandler instance;

    private AdsHandler()
    {
    }

    public static AdsHandler Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new AdsHandler();
            }
            return instance;
        }
    }

    /// <summary>
    /// Prepares an interstitial. BgSoundScript sets GameManager.isAdReady before it calls this.
    /// </summary>
    public void InitializeAdmobInterstitial()
    {
        Debug.Log("AdMob: interstitial requested");
    }

    /// <summary>
    /// Shows the prepared interstitial and clears isAdReady, so that the countdown runs again;
    /// with none prepared it shows nothing.
    /// </summary>
    public void ShowAdmobInterstitial()
    {
        Debug.Log("AdMob: show interstitial requested");
        if (GameManager.Instance.isAdReady)
        {
            GameManager.Instance.isAdReady = false;
            Debug.Log("AdMob: interstitial shown");
        }
    }

    public void ShowLeadboltAlert()
    {
        Debug.Log("Leadbolt: alert requested");
    }

    public void ShowChartboost()
    {
        Debug.Log("Chartboost: interstitial requested");
    }
}
