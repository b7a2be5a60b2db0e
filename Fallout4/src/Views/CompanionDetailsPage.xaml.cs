/*
 * Details screen for one tapped companion. It logs analytics under the companion's name and binds
 * to a view model that wraps the companion.
 */
using Xamarin.Forms;
using Fallout4.Models;
using Fallout4.Resources;
using Fallout4.Services;
using Fallout4.ViewModels;
using Fallout4.Extensions;

namespace Fallout4.Views
{
	public partial class CompanionDetailsPage : ContentPage
	{
		public CompanionDetailsPage (Companion companion)
		{
			InitializeComponent ();
			// The companion must be non-null, since its Name is read before anything else.
			GoogleAnalyticsService.TrackPage ("Companions:" + companion.Name);

            BindingContext = new CompanionDetailsPageViewModel(companion);

			TitleBar.OnTap (OpenMenu);
		}

		void OpenMenu (object args)
		{
			(Parent.Parent as MasterDetailPage).IsPresented = true;
		}
	}
}
