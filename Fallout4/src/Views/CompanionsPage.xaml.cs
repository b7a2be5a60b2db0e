/*
 * Companion list screen. Tapping an item closes the menu, clears the selection and pushes a
 * details page onto the detail NavigationPage, which is found through the MainPage.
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
    public partial class CompanionsPage : ContentPage
    {
        MainPage mainPage;
        NavigationPage navigationPage;

		public CompanionsPage ()
		{
			InitializeComponent ();
			GoogleAnalyticsService.TrackPage ("Companions");

            BindingContext = new CompanionsPageViewModel();

            TitleBar.OnTap (OpenMenu);
		}

        /// <summary>
        /// The result is cached on first use, so Parent.Parent must already be the MainPage; read
        /// it only after the page is placed in the detail stack.
        /// </summary>
        public MainPage MainPage
        {
            get
            {
                return mainPage ?? (mainPage = Parent.Parent as MainPage);
            }
        }

        public NavigationPage NavigationPage
        {
            get
            {
                return navigationPage ?? (navigationPage = MainPage.Detail as NavigationPage);
            }
        }

        void OpenMenu(object args)
        {
            (Parent.Parent as MasterDetailPage).IsPresented = true;
        }

        void OnCompanionTapped(object sender, ItemTappedEventArgs e)
        {
            // SelectedItem is cleared so the tapped row does not stay selected.
            MainPage.IsPresented = false;
            (sender as ListView).SelectedItem = null;

			NavigationPage.PushAsync(new CompanionDetailsPage(e.Item as Companion));
        }
	}
}
