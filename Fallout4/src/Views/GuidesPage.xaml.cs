/*
 * Guides screen that builds a GuidesPageViewModel, keeps it in ViewModel for binding, and wires
 * the title bar to the menu and the search toggle.
 */
using Xamarin.Forms;
using Fallout4.Models;
using Fallout4.Helpers;
using Fallout4.Resources;
using Fallout4.Services;
using Fallout4.ViewModels;
using Fallout4.Extensions;

namespace Fallout4.Views
{
	public partial class GuidesPage : ContentPage
	{
		public GuidesPage ()
		{
			InitializeComponent ();
			GoogleAnalyticsService.TrackPage ("Guides");

			BindingContext = ViewModel = new GuidesPageViewModel ();

			TitleBar.OnTap (OpenMenu);
			SearchToggle.OnTap ((obj) => {
				if (ViewModel.IsSearching)
					QueryBox.Unfocus ();

				ViewModel.IsSearching = !ViewModel.IsSearching;

				// Leaving search sets Query to empty, which the view model treats as no filter, so
				// every guide comes back.
				if (ViewModel.IsSearching)
					QueryBox.Focus ();
				else
					ViewModel.Query = string.Empty;
			});
		}

		void OpenMenu (object args)
		{
			(Parent.Parent as MasterDetailPage).IsPresented = true;
		}

        public GuidesPageViewModel ViewModel { get; set; }
	}
}
