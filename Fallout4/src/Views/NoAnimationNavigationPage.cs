/*
 * NavigationPage subclass that only forwards its root page to the base constructor.
 */
using Xamarin.Forms;
using Fallout4.Resources;

namespace Fallout4.Views
{
	public class NoAnimationNavigationPage : NavigationPage
	{
		public NoAnimationNavigationPage (Page startupPage)
			: base (startupPage)
		{
		}
	}
}
