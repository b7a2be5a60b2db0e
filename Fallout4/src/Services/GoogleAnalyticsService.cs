using Xamarin.Forms;

namespace Fallout4.Services
{
    /// <summary>
    ///     Cross Platform access to the Google Analytics libraries for Android and iOS.
    /// </summary>
    public class GoogleAnalyticsService
    {
        /// <summary>
        ///     An instance of the interface.
        /// </summary>
        private static IGoogleAnalyticsService instance;

        private static IGoogleAnalyticsService Instance
        {
            // The implementation is resolved lazily from the platform. A null result is not
            // cached, so the lookup is repeated on later calls.
            get { return instance ?? (instance = DependencyService.Get<IGoogleAnalyticsService>()); }
        }

        public static void TrackPage(string pageName)
        {
            // When no platform implementation is registered, tracking does nothing instead of
            // throwing.
            Instance?.TrackPage(pageName);
        }

        public static void TrackEvent(string eventCategory, string eventName)
        {
            Instance?.TrackEvent(eventCategory, eventName);
        }

        public static void TrackException(string exceptionMessage, bool isFatalException)
        {
            Instance?.TrackException(exceptionMessage, isFatalException);
        }
    }
}
