/*
 * Supplies the cheat list, search filtering and category help for the cheats page. Load sets the
 * help text for the current category, then fills Cheats and FilteredCheats from CheatsService for
 * the current platform and category. Setting Query later narrows FilteredCheats from Cheats, so
 * Load must run first.
 */
using System.Collections.Generic;
using System.Linq;
using Fallout4.Helpers;
using Fallout4.Models;

namespace Fallout4.ViewModels
{
	public partial class CheatsPageViewModel : BaseViewModel
	{
		private string query = string.Empty;

		private string help;
		private bool showHelp;

		public string Query
		{
			get { return query; }
			set
			{
				query = value;
				OnPropertyChanged("Query");

				// Blank or whitespace-only input restores the full list without filtering.
				if (string.IsNullOrWhiteSpace(query))
				{
					FilteredCheats = Cheats;
					return;
				}

				// Matching is a case-insensitive substring test on the trimmed query: " Caps "
				// becomes "caps" and matches a name or description containing "Add Caps".
				var searchFor = query.Trim().ToLower();

				FilteredCheats = Cheats.Where(c => c.Name.ToLower().Contains(searchFor) || 
                    (c.Description != null && c.Description.ToLower().Contains(searchFor))).ToList();

            }
		}

		public string Help
		{
			get { return help; }
			set
			{
				help = value;
				OnPropertyChanged("Help");
			}
		}

		public bool ShowHelp
		{
			get { return showHelp; }
			set
			{
				showHelp = value;
				OnPropertyChanged("ShowHelp");
			}
		}

		public void Load()
        {
            SetHelpText();
            FilteredCheats = Cheats = CheatsService.GetCheats(Settings.Platform, Settings.Category);
        }

        private void SetHelpText()
        {
            if (Settings.Category == "Legendary MODS")
            {
                ShowHelp = true;
                Help = "Legendary effects can be added to items by dropping them on the ground and using the console command \"attachmod\" while having them selected, followed by the mod ID. You can't stack several mods on a single item, but you can stack them by wearing multiple pieces. You can also replace a mod with another one via console.";
            }
            else
            {
                ShowHelp = false;
                Help = "";
            }
        }
	}
}
