/*
 * Cheats screen that creates a view model and keeps it in ViewModel, both for binding and for the
 * menu to reset. It also wires the title bar and the search toggle.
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
	public partial class CheatsPage : ContentPage
	{
		public CheatsPage ()
		{
			InitializeComponent ();
			GoogleAnalyticsService.TrackPage ("Cheats");

			BindingContext = ViewModel = new CheatsPageViewModel ();

			TitleBar.OnTap (OpenMenu);
			// Turning search off unfocuses the box first and then clears Query; turning it on
			// focuses the box after the flag flips.
			SearchToggle.OnTap ((obj) => {
				if (ViewModel.IsSearching)
					QueryBox.Unfocus ();

				ViewModel.IsSearching = !ViewModel.IsSearching;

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

        public CheatsPageViewModel ViewModel { get; set; }
    }
}
