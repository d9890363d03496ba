namespace GoogleMobileAds.Api
{
	/// <summary>
	/// The in-app purchase result is produced by the in-app purchase plugin. As the Google Mobile
	/// Ads SDK is the coordinator for in-app purchases on android, this result is sent to the
	/// Google Mobile Ads SDK where it can then be used to call the video completion callback.
	/// Developers ***must*** call `FinishPurchase()` on the result object.
	/// </summary>
	public interface IInAppPurchaseResult
	{
		/// <summary>
		/// This method should be called when the in-app purchase has completed. No further callbacked
		/// should be invoked after this "final step" has been invoked.
		/// </summary>
		void FinishPurchase();

		/// <summary>
		/// The product id of the purchase.
		/// </summary>
		string ProductId { get; }
	}
}
