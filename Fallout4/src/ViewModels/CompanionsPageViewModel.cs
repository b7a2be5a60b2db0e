/*
 * Loads the companion list from CheatsService when constructed and exposes it for binding,
 * notifying the view on each assignment.
 */
using System.Collections.Generic;
using Fallout4.Helpers;
using Fallout4.Models;

namespace Fallout4.ViewModels
{
    public class CompanionsPageViewModel : BaseViewModel
    {
        List<Companion> companions;

        public CompanionsPageViewModel()
        {
            Load();
        }

        public List<Companion> Companions
        {
            get
            {
                return companions;
            }
            set
            {
                companions = value;
                OnPropertyChanged("Companions");
            }
        }

        /// <summary>
        /// Replaces the whole list, so calling it again fetches and rebinds everything.
        /// </summary>
        public void Load()
        {
            Companions = CheatsService.GetCompanions();
        }
    }
}
