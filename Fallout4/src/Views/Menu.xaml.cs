/*
 * Side menu that drives navigation in the detail stack of its parent MainPage. Every entry closes
 * the menu and then either pushes its page or, for cheats, stores a category in Settings before
 * reusing or pushing a CheatsPage. MainPage and NavigationPage are looked up lazily because Parent
 * is still unset while this constructor runs, before MainPage assigns it as Master.
 */
using System;
using Xamarin.Forms;
using Fallout4.Models;
using Fallout4.Helpers;
using Fallout4.Resources;
using Fallout4.Services;
using Fallout4.ViewModels;
using Fallout4.Extensions;

namespace Fallout4.Views
{
	public partial class Menu : ContentPage
    {
        MainPage mainPage;
        NavigationPage navigationPage;

		public Menu()
        {
            InitializeComponent();

			Title = "Menu";
			Icon = "menu.png";
			BindingContext = new MenuViewModel ();

			Cheats.OnTap ((obj) => {
				MainPage.IsPresented = false;
				// The plain Cheats entry stores "All", so a previously tapped category is no
				// longer kept.
				Settings.Category = "All";
				NavigateToCheats ();
			});
			Guides.OnTap ((obj) => NavigateToPage<GuidesPage> ());
			About.OnTap ((obj) => NavigateToPage<AboutPage> ());
			Companions.OnTap ((obj) => NavigateToPage<CompanionsPage> ());
		}

        private void NavigateToPage<T>() where T : Page
        {
            MainPage.IsPresented = false;

            // Only the top page is checked, so a T that is already showing is not pushed again,
            // but a T deeper in the stack can be.
            if (NavigationPage.CurrentPage is T == false)
            {
                T page = Activator.CreateInstance<T>();
                NavigationPage.PushAsync(page, false);
            }
        }

        /// <summary>
        /// If the cheats page is already showing, it is reset and reloaded in place instead of a
        /// second one being pushed. The query is cleared here, and Load rereads the category from Settings.
        /// </summary>
        private void NavigateToCheats()
        {
            if (NavigationPage.CurrentPage is CheatsPage)
            {
                CheatsPage cheatsPage = NavigationPage.CurrentPage as CheatsPage;
				cheatsPage.ViewModel.IsSearching = false;
				cheatsPage.ViewModel.Query = string.Empty;
				cheatsPage.ViewModel.Load ();
            }
            else
            {
                NavigationPage.PushAsync(new CheatsPage());
            }
        }

        public MainPage MainPage
        {
            get
            {
                return mainPage ?? (mainPage = Parent as MainPage);
            }
        }

        public NavigationPage NavigationPage
        {
            get
            {
                return navigationPage ?? (navigationPage = MainPage.Detail as NavigationPage);
            }
        }

        void OnCheatCategoryTapped(object sender, ItemTappedEventArgs e)
        {
            MainPage.IsPresented = false;
            (sender as ListView).SelectedItem = null;

            // Each category item is a string, stored as the selected category.
            Settings.Category = e.Item as string;

            NavigateToCheats();
        }
    }
}
