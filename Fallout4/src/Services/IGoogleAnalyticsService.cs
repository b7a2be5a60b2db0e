namespace Fallout4.Services
{
	/// <summary>
	/// Implemented by each platform's Google Analytics service and found through DependencyService.
	/// </summary>
	public interface IGoogleAnalyticsService
	{
		void TrackPage (string pageName);

		void TrackEvent (string eventCategory, string eventName);

		void TrackException (string exceptionMessage, bool isFatalException);
	}
}
