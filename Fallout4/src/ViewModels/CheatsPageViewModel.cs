/*
 * View model for the cheats page. It keeps the full cheat list, a filtered list and a searching
 * flag, and raises a change notification for each property so bindings refresh. The constructor
 * runs Load immediately.
 */
using System.Collections.Generic;
using System.Linq;
using Fallout4.Models;
using Fallout4.Helpers;
using Fallout4.Resources;

namespace Fallout4.ViewModels
{
    public partial class CheatsPageViewModel : BaseViewModel
    {
		List<Cheat> cheats;
		List<Cheat> filteredCheats;
		bool isSearching;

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
                // The string must match the property name, or bound views miss the update.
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
    }
}
