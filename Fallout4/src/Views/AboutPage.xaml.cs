/*
 * About screen that records its visit in analytics and opens the side menu from the title bar.
 * Tapping the license link opens the license page in the browser.
 */
using System;
using Xamarin.Forms;
using Fallout4.Resources;
using Fallout4.Services;
using Fallout4.Extensions;

namespace Fallout4.Views
{
	public partial class AboutPage : ContentPage
	{
		public AboutPage ()
		{
			InitializeComponent ();
			GoogleAnalyticsService.TrackPage ("About");

			TitleBar.OnTap (OpenMenu);
			LicenseUrl.OnTap (OpenLicense);
		}

		void OpenLicense (object args)
		{
			GoogleAnalyticsService.TrackPage ("CC-BY-SA");
			Device.OpenUri (new Uri ("http://creativecommons.org/licenses/by-sa/3.0/"));
		}

		/// <summary>
		/// Parent.Parent is expected to be the MasterDetailPage hosting this page.
		/// </summary>
		void OpenMenu (object args)
		{
			(Parent.Parent as MasterDetailPage).IsPresented = true;
		}
	}
}
