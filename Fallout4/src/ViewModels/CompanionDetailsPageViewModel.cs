/*
 * Wraps the one Companion handed in by the details page so it can be bound, and notifies bindings
 * when it is replaced.
 */
using Fallout4.Models;

namespace Fallout4.ViewModels
{
    public class CompanionDetailsPageViewModel : BaseViewModel
    {
        Companion companion;

        public CompanionDetailsPageViewModel(Companion companion)
        {
            Companion = companion;
        }

        public Companion Companion
        {
            get
            {
                return companion;
            }
            set
            {
                companion = value;
                OnPropertyChanged("Companion");
            }
        }
    }
}
