// Stand-in for Xamarin.Forms' Android platform: a headless platform with no renderers. Forms.Init
// gives Xamarin.Forms the platform services it runs on; the pages are read and driven by the
// stand-in device (StandInDevice.cs).
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
	public class FormsApplicationActivity : global::Android.App.Activity
	{
		Application application;

		protected void LoadApplication (Application application)
		{
			this.application = application;
		}

		/// <summary>
		/// Back goes to the app's main page first; only what it does not handle closes the app.
		/// </summary>
		public override void OnBackPressed ()
		{
			if (!application.MainPage.SendBackButtonPressed ())
				base.OnBackPressed ();
		}
	}
}

namespace Xamarin.Forms
{
	public enum AndroidTitleBarVisibility
	{
		Default,
		Never
	}

	public static class Forms
	{
		public static void Init (Context activity, Bundle bundle)
		{
			Device.PlatformServices = new HeadlessPlatformServices ();
			DependencyService.Register<ISystemResourcesProvider, HeadlessResources> ();
		}

		/// <summary>
		/// The headless platform draws no title bar, so there is nothing to hide.
		/// </summary>
		public static void SetTitleBarVisibility (AndroidTitleBarVisibility visibility)
		{
		}
	}

	class HeadlessResources : ISystemResourcesProvider
	{
		public IResourceDictionary GetSystemResources () => new ResourceDictionary ();
	}

	class HeadlessPlatformServices : IPlatformServices
	{
		public bool IsInvokeRequired => false;

		public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;

		public string RuntimePlatform => Device.Android;

		public void BeginInvokeOnMainThread (Action action) => action ();

		public Assembly[] GetAssemblies () => AppDomain.CurrentDomain.GetAssemblies ();

		/// <summary>
		/// The stand-in browser: prints the address it is asked to open.
		/// </summary>
		public void OpenUriAction (Uri uri) => Console.WriteLine ("browser: " + uri);

		/// <summary>
		/// Text has no size on a screen of text; Android's default text size is given for all.
		/// </summary>
		public double GetNamedSize (NamedSize size, Type targetElementType, bool useOldSizes) => 14;

		public Color GetNamedColor (string name) => Color.Default;

		public SizeRequest GetNativeSize (VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest ();

		public Ticker CreateTicker () => throw new NotSupportedException ();

		public string GetHash (string input) => throw new NotSupportedException ();

		public string GetMD5Hash (string input) => throw new NotSupportedException ();

		public Task<Stream> GetStreamAsync (Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException ();

		public IIsolatedStorageFile GetUserStoreForApplication () => throw new NotSupportedException ();

		public void QuitApplication () => throw new NotSupportedException ();

		public void StartTimer (TimeSpan interval, Func<bool> callback) => throw new NotSupportedException ();
	}
}
