namespace GoogleMobileAds.Common
{
    // Defines what action to take when an event occurs.
    interface IAdListener
    {
        // The delegate to call when an ad is received.
        void FireAdLoaded();

        // The delegate to call when Google is unable to receive an ad.
        void FireAdFailedToLoad(string message);

        // The delegate to call when the ad is opened.
        void FireAdOpened();

        // The delegate to call before the ad is closed
        void FireAdClosing();

        // The delegate to call when the ad is closed.
        void FireAdClosed();

        // The delegate to call when the ad will result in the user leaving the application.
        void FireAdLeftApplication();
    }
}
