/*
 * Sets a Views.MainPage as the root page, and ToggleMenu flips whether its menu is shown.
 */
using Xamarin.Forms;
using Fallout4.Models;
using Fallout4.ViewModels;
using Fallout4.Resources;
using Fallout4.Services;
using Fallout4.Helpers;
using Fallout4.Extensions;

namespace Fallout4
{
	public class App : Application
	{
		public App ()
		{
			MainPage = new Views.MainPage ();
		}

		public void ToggleMenu ()
		{
			// Assumes MainPage was never replaced.
			var page = (MainPage as Views.MainPage);
			page.IsPresented = !page.IsPresented;
		}
	}
}
