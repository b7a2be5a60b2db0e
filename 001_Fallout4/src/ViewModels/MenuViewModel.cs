using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Fallout4.Models;
using Fallout4.Helpers;
using Fallout4.Resources;

namespace Fallout4.ViewModels
{
    /// <summary>
    /// Holds no state and only gives the menu a binding context.
    /// </summary>
    public class MenuViewModel : BaseViewModel
    {
    }
}
