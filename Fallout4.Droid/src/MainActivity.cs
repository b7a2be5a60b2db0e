/*
 * Android launcher activity that starts Xamarin.Forms without a title bar, initializes the
 * analytics service with this activity, then loads the shared App. It also routes the hardware
 * Menu key to the App's menu toggle.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;

using Fallout4.Droid.Services;

using Xamarin.Forms;

namespace Fallout4.Droid
{
    /// <summary>
    /// Declaring orientation and screen-size changes lets the activity handle them itself instead
    /// of being recreated.
    /// </summary>
    [Activity(Label = "Cheat Codes for Fallout 4", MainLauncher = true,
        Icon = "@drawable/icon",
        ScreenOrientation = ScreenOrientation.Portrait,
        ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsApplicationActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Forms must be initialized before LoadApplication runs.
            Forms.Init(this, bundle);
            Forms.SetTitleBarVisibility(AndroidTitleBarVisibility.Never);

            GoogleAnalyticsService.GetInstance().Initialize(this);

            LoadApplication(new App());
        }

        public override bool OnKeyUp(Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Menu)
            {
                (Xamarin.Forms.Application.Current as App).ToggleMenu();

                // Returning true consumes the Menu key, so the base handler never sees it.
                return true;
            }

            // All other keys get the default handling.
            return base.OnKeyUp(keyCode, e);
        }
    }
}
