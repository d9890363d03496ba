using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	/// <summary>
	/// This interface is used internall by the SDK to communicate with native code.
	/// The native code can trigger the methods defined by this interface which will
	/// call back the developer defined handler upon this layer.
	/// </summary>
	internal interface IInAppPurchaseListener
	{
		/// <summary>
		/// This is called by the in-app purchase plugin.
		/// </summary>
		/// <param name="result">the result from an in-app purchase.</param>
		void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);

		/// <summary>
		/// Gives developers a chance to test the validity of a purchase before finishing.
		/// </summary>
		/// <returns><c>true</c>, if is valid purchase was fired, <c>false</c> otherwise.</returns>
		/// <param name="sku">the sku of the in app purchase.</param>
		bool FireIsValidPurchase(string sku);
	}
}
