// Stand-ins for the AdMob SDK (GoogleMobileAds.Api) and Unity Ads (UnityEngine.Advertisements), ad
// services that are not rebuilt: they print what they would show.
using System;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId) { }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public enum AdPosition { Bottom }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class BannerView
    {
        bool loaded;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }

        public void LoadAd(AdRequest request) => loaded = true;

        public void Show()
        {
            if (loaded) Console.WriteLine("banner shown");
        }

        public void Hide()
        {
            if (loaded) Console.WriteLine("banner hidden");
        }
    }
}

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        // The stand-in always has a video ready.
        public static bool IsReady(string placementId) => true;

        public static void Show(string placementId, ShowOptions showOptions)
        {
            Console.WriteLine("video ad ran: " + placementId);
            showOptions.resultCallback(ShowResult.Finished);
        }
    }
}
