using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;

/// <summary>
/// Loads one interstitial at start. It shows the ad when another script sets Hittin.InterAdd2 to 1.
/// </summary>
public class PlayAdd : MonoBehaviour {

    private InterstitialAd interstitial;

	void Start () {

        RequestInterstitial();

	}


    void LateUpdate()
    {
        // The flag is cleared before the coroutine starts, so one request shows one ad rather than
        // one per frame.
        if (Hittin.InterAdd2 == 1) {
            Hittin.InterAdd2 = 0;
            StartCoroutine(ShowInterstitialAfterPause()); }
    }

    // The ad goes with the scene, so a reloaded scene does not keep the old one alive.
    void OnDestroy()
    {
        interstitial.Destroy();
    }

    IEnumerator ShowInterstitialAfterPause()
    {
        // Half-second pause before the ad is shown.
        yield return new WaitForSeconds(0.5f);
        ShowInterstitial();

    }

    private void RequestInterstitial()
    {
       
        string adUnitId = "YOUR_AD_UNIT_ID"; 
        // The interstitial is built and loaded only here, once per Start.
        interstitial = new InterstitialAd(adUnitId);

        // Called when an ad request has successfully loaded.
        interstitial.AdLoaded += HandleInterstitialLoaded;
        // Called when an ad request failed to load.
        interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
        // Called when an ad is shown.
        interstitial.AdOpened += HandleInterstitialOpened;
        // Called when the ad is closing.
        interstitial.AdClosing += HandleInterstitialClosing;
        // Called when the ad is closed.
        interstitial.AdClosed += HandleInterstitialClosed;
        // Called when the ad click caused the user to leave the application.
        interstitial.AdLeftApplication += HandleInterstitialLeftApplication;

        // Load an interstitial ad
        interstitial.LoadAd(createAdRequest());
    }

    private AdRequest createAdRequest()
    {
        // Devices added with AddTestDevice receive test ads instead of live ones.
        return new AdRequest.Builder().AddTestDevice(AdRequest.TestDeviceSimulator).AddTestDevice("YOUR_TEST_DEVICE_ID_1").AddTestDevice("YOUR_TEST_DEVICE_ID_2").Build();
    }

    private void ShowInterstitial()
    {
        // If the ad has not loaded yet, the request is only logged and is not retried.
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        else
        {
            print("Interstitial is not ready yet.");
        }
    }

    #region Interstitial callback handlers

    /// <summary>
    /// These handlers only log. None of them changes game state.
    /// </summary>
    public void HandleInterstitialLoaded(object sender, System.EventArgs args)
    {
        print("HandleInterstitialLoaded event received.");
    }

    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
    }

    public void HandleInterstitialOpened(object sender, System.EventArgs args)
    {
        print("HandleInterstitialOpened event received");
    }

    void HandleInterstitialClosing(object sender, System.EventArgs args)
    {
        print("HandleInterstitialClosing event received");
    }

    public void HandleInterstitialClosed(object sender, System.EventArgs args)
    {
        print("HandleInterstitialClosed event received");
    }

    public void HandleInterstitialLeftApplication(object sender, System.EventArgs args)
    {
        print("HandleInterstitialLeftApplication event received");
    }
    #endregion
    
}
