using GoogleMobileAds.Api;
using System;

using GoogleMobileAds.Common;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// LoadAd returns nothing, so success or failure is reported only through OnAdLoaded and
    /// OnAdFailedToLoad.
    /// </summary>
    internal interface IBannerClient
    {
        /// <summary>
        /// Occurs when an ad is received.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;

        /// <summary>
        /// Occurs when an ad request failed.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Occurs when an ad is opened in full screen.
        /// </summary>
        event EventHandler<EventArgs> OnAdOpening;

        /// <summary>
        /// Occurs when an ad is closed.
        /// </summary>
        event EventHandler<EventArgs> OnAdClosed;

        /// <summary>
        /// Occurs when the user is about to return to the application after clicking on an ad.
        /// </summary>
        event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        /// The view is created from the unit id, size and position. The show, hide and destroy
        /// calls take no arguments.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(GoogleMobileAds.Api.AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }
}
