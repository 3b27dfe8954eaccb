// Stand-in for the Google Mobile Ads plug-in: shows no ad and calls no network. A rewarded video
// is loaded by LoadAd until Show uses it up and pays the reward.
using System;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Bottom }
    public class AdSize { public static readonly AdSize Banner = new AdSize(); }
    public class Reward : EventArgs { }

    public class AdRequest
    {
        public class Builder { public AdRequest Build() => new AdRequest(); }
    }

    public static class MobileAds { public static void Initialize(string appId) { } }

    public class BannerView
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }
        public void LoadAd(AdRequest request) { }
    }

    public class RewardBasedVideoAd
    {
        public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();
        bool loaded;
        public event EventHandler<Reward> OnAdRewarded;
        public void LoadAd(AdRequest request, string adUnitId) => loaded = true;
        public bool IsLoaded() => loaded;

        public void Show()
        {
            loaded = false;
            OnAdRewarded?.Invoke(this, new Reward());
        }
    }
}
