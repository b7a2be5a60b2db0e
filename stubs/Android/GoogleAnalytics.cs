// Stand-in for Google Analytics for Android: what the app's Android service calls. The tracker
// prints each hit it is sent as one line, "analytics: <hit type> <name>", instead of sending it.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;

namespace Android.Gms.Analytics
{
	public class GoogleAnalytics
	{
		public static GoogleAnalytics GetInstance (Context context) => new GoogleAnalytics ();

		public Tracker NewTracker (string trackingId) => new Tracker ();
	}

	public class Tracker
	{
		string screenName;

		public void SetScreenName (string screenName)
		{
			this.screenName = screenName;
		}

		/// <summary>
		/// A screen view is named after the screen last set; other hits carry their own fields.
		/// </summary>
		public void Send (IDictionary<string, string> hit)
		{
			var type = hit["&t"];
			var fields = type == "screenview" ? new[] { screenName } : hit.Where (f => f.Key != "&t").Select (f => f.Value);
			Console.WriteLine ("analytics: " + type + " " + string.Join (" ", fields));
		}
	}

	public static class HitBuilders
	{
		public class HitBuilder
		{
			protected readonly Dictionary<string, string> Hit = new Dictionary<string, string> ();

			protected HitBuilder (string type)
			{
				Hit["&t"] = type;
			}

			public IDictionary<string, string> Build () => new Dictionary<string, string> (Hit);
		}

		public class ScreenViewBuilder : HitBuilder
		{
			public ScreenViewBuilder () : base ("screenview")
			{
			}
		}

		public class EventBuilder : HitBuilder
		{
			public EventBuilder () : base ("event")
			{
			}

			public EventBuilder SetCategory (string category)
			{
				Hit["&ec"] = category;
				return this;
			}

			public EventBuilder SetAction (string action)
			{
				Hit["&ea"] = action;
				return this;
			}
		}

		public class ExceptionBuilder : HitBuilder
		{
			public ExceptionBuilder () : base ("exception")
			{
			}

			public ExceptionBuilder SetDescription (string description)
			{
				Hit["&exd"] = description;
				return this;
			}

			public ExceptionBuilder SetFatal (bool fatal)
			{
				Hit["&exf"] = fatal ? "fatal" : "nonfatal";
				return this;
			}
		}
	}
}
