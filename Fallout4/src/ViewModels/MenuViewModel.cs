using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Fallout4.Models;
using Fallout4.Helpers;
using Fallout4.Resources;

namespace Fallout4.ViewModels
{
    public partial class MenuViewModel : BaseViewModel
    {
    }
}
