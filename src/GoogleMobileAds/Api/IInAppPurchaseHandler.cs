namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Developers who wish to enable in-app purchases should implement this interface. On
	/// platforms where in-app purchase is not supported, Google Mobile Ads SDK will call
	/// IsValidPurchase() and the developer is expected to return true. See
	/// InterstitialAd.SetInAppPurchaseHandler()
	/// for details.
	/// </summary>
    public interface IInAppPurchaseHandler
    {
		/// <summary>
		/// Called when the in-po purchase was finished
		/// </summary>
		/// <remarks>
		/// this is the final step in the protocol. No further callbacks can be called on the reuslt
		/// object after this is invoked.
		/// </remarks>
		/// <param name="result">in-app purchase result </param>
		void OnInAppPurchaseFinished(IInAppPurchaseResult result);

		/// <summary>
		/// Determine if a purchase is valid
		/// </summary>
		/// <param name="sku">the purchase id</param>
		/// <returns><c>true</c>, if valid purchase, <c>false</c> otherwise.</returns>
        bool IsValidPurchase(string sku);

        #if (UNITY_ANDROID)
		/// <summary>
		/// The android public key from your Google + Account.
		/// </summary>
        string AndroidPublicKey { get; }
        #endif
    }
}
