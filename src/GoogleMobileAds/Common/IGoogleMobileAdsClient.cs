using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	/// <summary>
	/// This interface contains all of the method signatures for banner views. Note: this might be
	/// deprecated in the future for MVC type instead
	/// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
		/// <summary>
		/// Creates the banner view which can then be used to show and hide ads
		/// </summary>
		/// <param name="adUnitId">the unit id returned from ...http://www.admob.com/</param>
		/// <param name="adSize">the size of the ad to request</param>
		/// <param name="position">the position of the ad within the cancas</param>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

		/// <summary>
		/// Loads an ad with the given ad request
		/// </summary>
		/// <param name="request">a request configured the developer</param>
        void LoadAd(AdRequest request);

		/// <summary>
		/// Shows banner view
		/// </summary>
        void ShowBannerView();

		/// <summary>
		/// Hides the banner view
		/// </summary>
        void HideBannerView();

		/// <summary>
		/// Destroys the banner view
		/// </summary>
        void DestroyBannerView();
    }

	/// <summary>
	/// This interface contains all of the methods needed for interstitials
	/// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {

		/// <summary>
		/// Creates an interstitial given the ad unit id
		/// </summary>
		/// <param name="adUnitId">the ad unit id returned from http://www.admob.com/ </param>
        void CreateInterstitialAd(string adUnitId);

		/// <summary>
		/// Loads the interstitial ad
		/// </summary>
		/// <param name="request">configured by the developer</param>
        void LoadAd(AdRequest request);

		/// <summary>
		/// Determines if interstitial is ready to be shown
		/// </summary>
		/// <returns><c>true</c>, if loaded <c>false</c> otherwise.</returns>
        bool IsLoaded();

		/// <summary>
		/// Shows the interstitial
		/// </summary>
        void ShowInterstitial();

		/// <summary>
		/// Destroys the interstitial
		/// </summary>
        void DestroyInterstitial();

		/// <summary>
		/// Sets the in app purchase parameters.
		/// </summary>
		/// <param name="listener"> Ad listener.</param>
		/// <param name="androidPublicKey"> Android public key provided IapResultEventArgs.</param>
		void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey);
    }
}
