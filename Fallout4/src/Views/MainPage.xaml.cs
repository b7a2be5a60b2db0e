/*
 * Root master-detail page whose master is the Menu and whose detail starts as a navigation stack
 * holding the cheats page. Each opening of the menu is logged.
 */
using System;
using Xamarin.Forms;
using Fallout4.Services;
using Fallout4.Resources;
using Fallout4.Helpers;
using Fallout4.Extensions;

namespace Fallout4.Views
{
    public partial class MainPage : MasterDetailPage
    {
		public MainPage()
		{
            Master = new Menu();
            Detail = new NoAnimationNavigationPage(new CheatsPage());

			IsPresentedChanged += MainPage_IsPresentedChanged;
		}

		void MainPage_IsPresentedChanged (object sender, EventArgs e)
		{
			if (IsPresented)
			{
				GoogleAnalyticsService.TrackPage ("Menu");
			}
		}
	}
}
