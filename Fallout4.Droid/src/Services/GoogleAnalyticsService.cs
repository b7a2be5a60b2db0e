using Android.Content;
using Android.Gms.Analytics;

[assembly: Xamarin.Forms.Dependency (typeof (Fallout4.Droid.Services.GoogleAnalyticsService))]

namespace Fallout4.Droid.Services
{
	/// <summary>
	/// Sends the app's page views, events and exceptions to Google Analytics. MainActivity
	/// initializes it through GetInstance(), while DependencyService makes its own instance for the
	/// shared app, so the tracker is shared by all instances.
	/// </summary>
	public class GoogleAnalyticsService : Fallout4.Services.IGoogleAnalyticsService
	{
		/// <summary>
		/// The app's Google Analytics property.
		/// </summary>
		const string TrackingId = "UA-00000000-0";

		static GoogleAnalyticsService instance;
		static Tracker tracker;

		public static GoogleAnalyticsService GetInstance ()
		{
			return instance ?? (instance = new GoogleAnalyticsService ());
		}

		public void Initialize (Context context)
		{
			tracker = GoogleAnalytics.GetInstance (context).NewTracker (TrackingId);
		}

		public void TrackPage (string pageName)
		{
			tracker.SetScreenName (pageName);
			tracker.Send (new HitBuilders.ScreenViewBuilder ().Build ());
		}

		public void TrackEvent (string eventCategory, string eventName)
		{
			tracker.Send (new HitBuilders.EventBuilder ().SetCategory (eventCategory).SetAction (eventName).Build ());
		}

		public void TrackException (string exceptionMessage, bool isFatalException)
		{
			tracker.Send (new HitBuilders.ExceptionBuilder ().SetDescription (exceptionMessage).SetFatal (isFatalException).Build ());
		}
	}
}
