// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api), not the SDK: no network and no
// key; loading a banner writes one line saying which unit's banner of which size is shown where.
using System;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId)
        {
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize(320, 50);

        readonly int width, height;

        AdSize(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public override string ToString() => width + "x" + height;
    }

    public enum AdPosition
    {
        Top
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class BannerView
    {
        readonly string adUnitId;
        readonly AdSize adSize;
        readonly AdPosition position;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.adSize = adSize;
            this.position = position;
        }

        public void LoadAd(AdRequest request)
        {
            Console.WriteLine($"Banner ad {adUnitId}: {adSize} banner shown at the {position.ToString().ToLower()}");
        }
    }
}
