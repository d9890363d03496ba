/*
 * Declares internal callbacks, with no return values, that native code invokes as an ad loads,
 * fails, opens, closes or sends the user out of the app. Only the failure callback carries data, a
 * message string.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Listener that is used to handle events from native code.
    internal interface IAdListener
    {
        // Handler for native ad events.
        void FireAdLoaded();

        void FireAdFailedToLoad(string message);

        void FireAdOpened();

        void FireAdClosing();

        void FireAdClosed();

        void FireAdLeftApplication();
    }
}
