using System.Collections.Generic;
using System.Linq;
using Fallout4.Models;
using Fallout4.Helpers;
using Fallout4.Resources;

namespace Fallout4.ViewModels
{
    public class CheatsPageViewModel : BaseViewModel
    {
		List<Cheat> cheats;
		List<Cheat> filteredCheats;
		bool isSearching;
		string query;

        public CheatsPageViewModel()
        {
            Load();
        }

        public List<Cheat> Cheats
        {
            get
            {
                return cheats;
            }
            set
            {
                cheats = value;
                OnPropertyChanged("Cheats");
            }
        }

		public List<Cheat> FilteredCheats
		{
			get
			{
				return filteredCheats;
			}
			set
			{
				filteredCheats = value;
				OnPropertyChanged ("FilteredCheats");
			}
		}

		public bool IsSearching
		{
			get
			{
				return isSearching;
			}
			set
			{
				isSearching = value;
				OnPropertyChanged ("IsSearching");
			}
		}

		public string Query
		{
			get
			{
				return query;
			}
			set
			{
				query = value;
				OnPropertyChanged ("Query");

				FilterResults ();
			}
		}

		public void Load ()
		{
			// The query is cleared first. Its setter refilters against the old list, and that
			// result is overwritten two lines below.
			Query = string.Empty;

			// Keeps only the cheats whose Category is one of Settings.Categories.
			Cheats = CheatsService.GetCheats ().Where (c => Enumerable.Contains (Settings.Categories, c.Category)).ToList ();
			FilteredCheats = Cheats;

			// Raised so anything bound to Category re-reads after a reload.
			OnPropertyChanged ("Category");
		}

		void FilterResults ()
		{
			// Blank or whitespace-only input shows all loaded cheats.
			if (string.IsNullOrWhiteSpace (query)) {
				FilteredCheats = Cheats;
			} else {
				// Trimmed and lower-cased, then matched as a substring of the lower-cased Name or
				// Description. For example, "  God " searches for "god".
				var searchFor = query.Trim ().ToLower ();

				FilteredCheats = Cheats.Where (c => {
					return c.Name.ToLower ().Contains (searchFor) || c.Description.ToLower ().Contains (searchFor);
				}).ToList ();
			}
		}
    }
}
