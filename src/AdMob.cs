/*
 * Initializes the Google Mobile Ads SDK with the app id on Start, then builds a default request
 * and loads a standard banner anchored at the top of the screen.
 */
using UnityEngine;

using GoogleMobileAds.Api;

public class AdMob : MonoBehaviour {
    /// <summary>
    /// A new banner is created on each RequestBanner call and replaces the previous reference.
    /// </summary>
    public BannerView bannerView;
    public AdRequest request;

    private string appId = "ca-app-pub-0000000000000000~0000000000";
    private string adUnitId = "ca-app-pub-0000000000000000/0000000000";

    // Use this for initialization
    void Start () {
        // This has to run before RequestBanner, which follows it directly in Start.
        MobileAds.Initialize(appId);
        RequestBanner();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    private void RequestBanner()
    {
        this.bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top);

        this.request = new AdRequest.Builder().Build();

        bannerView.LoadAd(request);
    }
}
