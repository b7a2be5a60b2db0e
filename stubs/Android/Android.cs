// Stand-in for Android (Mono.Android): only what MainActivity and the other stand-ins call. The
// stand-in device (StandInDevice.cs) creates the activity and sends it the keys.
using System;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;

namespace Android.Content
{
	public class Context
	{
	}
}

namespace Android.Content.PM
{
	public enum ScreenOrientation
	{
		Portrait = 1
	}

	[Flags]
	public enum ConfigChanges
	{
		Orientation = 0x80,
		ScreenSize = 0x400
	}
}

namespace Android.OS
{
	public class Bundle
	{
	}
}

namespace Android.Views
{
	public enum Keycode
	{
		Back = 4,
		Menu = 82
	}

	public class KeyEvent
	{
	}
}

namespace Android.App
{
	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }

		public string Icon { get; set; }

		/// <summary>
		/// The launcher starts the activity that says true.
		/// </summary>
		public bool MainLauncher { get; set; }

		public ScreenOrientation ScreenOrientation { get; set; }

		public ConfigChanges ConfigurationChanges { get; set; }
	}

	public class Activity : Context
	{
		public bool IsFinishing { get; private set; }

		internal void Create (Bundle savedInstanceState)
		{
			OnCreate (savedInstanceState);
		}

		protected virtual void OnCreate (Bundle savedInstanceState)
		{
		}

		/// <summary>
		/// As on Android, a released Back key is handed to OnBackPressed.
		/// </summary>
		public virtual bool OnKeyUp (Keycode keyCode, KeyEvent e)
		{
			if (keyCode != Keycode.Back)
				return false;
			OnBackPressed ();
			return true;
		}

		/// <summary>
		/// Back that nothing handles finishes the activity.
		/// </summary>
		public virtual void OnBackPressed ()
		{
			IsFinishing = true;
		}
	}
}
