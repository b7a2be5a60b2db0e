/*
 * Builds the menu's category list once, at construction, from CheatsService for the platform then
 * stored in Settings; it is not refreshed unless Categories is reassigned.
 */
using System.Collections.Generic;
using Fallout4.Helpers;

namespace Fallout4.ViewModels
{
	public partial class MenuViewModel : BaseViewModel
	{
		private List<string> categories;

		public MenuViewModel()
		{
			var list = new List<string>();
			list.AddRange(CheatsService.GetCategories(Settings.Platform));

			Categories = list;
		}

		public List<string> Categories
		{
			get { return categories; }
			set
			{
				categories = value;
				OnPropertyChanged("Categories");
			}
		}
	}
}
