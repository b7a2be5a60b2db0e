/*
 * Gives the guides page every guide plus a search-filtered subset. Setting Query recomputes
 * FilteredGuides at once, and Load sets both lists from CheatsService so the page starts
 * unfiltered.
 */
using System.Collections.Generic;
using System.Linq;
using Fallout4.Models;
using Fallout4.Helpers;
using Fallout4.Resources;

namespace Fallout4.ViewModels
{
    public class GuidesPageViewModel : BaseViewModel
    {
        List<Guide> guides;
        List<Guide> filteredGuides;
		bool isSearching;
		string query;

        public GuidesPageViewModel()
        {
            Load();
        }

        public List<Guide> Guides
        {
            get
            {
                return guides;
            }
            set
            {
                guides = value;
                OnPropertyChanged("Guides");
            }
        }

        public List<Guide> FilteredGuides
        {
            get
            {
                return filteredGuides;
            }
            set
            {
                filteredGuides = value;
                OnPropertyChanged("FilteredGuides");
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

				// A null, empty or whitespace-only query shows every guide by sharing the same
				// list instance.
				if (string.IsNullOrWhiteSpace (query)) {
					FilteredGuides = Guides;
				} else {
					// Example: the query "  Power " becomes "power", which matches a guide whose
					// name or description contains "Power Armor" in any case.
					var searchFor = query.Trim ().ToLower ();

					// Filtering always starts from Guides rather than from the previous result, so
					// deleting characters widens the matches again.
					FilteredGuides = Guides.Where (c => {
						return c.Name.ToLower ().Contains (searchFor) || c.Description.ToLower ().Contains (searchFor);
					}).ToList ();
				}
			}
		}

        public void Load()
        {
            FilteredGuides = Guides = CheatsService.GetGuides();
        }
    }
}
