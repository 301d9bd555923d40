/*
 * Shows an AdMob banner at the bottom of the screen and plays a Unity Ads video after a set number
 * of deaths. Awake initialises AdMob and loads the banner, so it exists before Start shows it for
 * the menu. Other scripts raise Muertes, and Update plays a video when the count reaches 5.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;

public class AdsManager : MonoBehaviour {

    public static AdsManager Instancia { get; set; }

    // Use this for initialization
    void Awake () {
        MobileAds.Initialize("YOUR_ADMOB_APP_ID");


        string bannerId = "YOUR_ADMOB_BANNER_UNIT_ID";

        bannerAd0 = new BannerView(bannerId,AdSize.Banner, AdPosition.Bottom);
        

        request0 = new AdRequest.Builder().Build();
        bannerAd0.LoadAd(request0);

    }

    void Start()
    {
        Instancia = this;
        // The game opens on the menu.
        showBannerAdMenu();
    }

    public void showBannerAdMenu()
    {
        bannerAd0.Show();
    }

    public void hideBannerAdMenu()
    {
        bannerAd0.Hide();
    }

    int cMuertes = 0;
    BannerView bannerAd0;
    BannerView bannerAd1;
    AdRequest request0;
    AdRequest request1;

    // Update is called once per frame
    void Update () {
        

        // Trace: the fifth death sets cMuertes to 5, this frame plays the video and moves the
        // count to 6, and the next frame resets it to 0. That gives one video per five deaths.
        if (cMuertes == 5)
        {
            ShowRewardedAd();
            cMuertes++;
        }
        else if (cMuertes > 5)
        {
            cMuertes = 0;
        }
    }

    public int Muertes { get { return cMuertes; } set { cMuertes = value; } }

    public void ShowRewardedAd()
    {
        // When the video placement isn't ready, nothing is shown, but the death count still moves
        // on.
        if (Advertisement.IsReady("video"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("video",options);
        }
    }

    private void HandleShowResult(ShowResult result)
    {
        switch(result)
        {
            case ShowResult.Finished:
                break;
            case ShowResult.Skipped:
                break;
            case ShowResult.Failed:
                break;

        }
    }
}
