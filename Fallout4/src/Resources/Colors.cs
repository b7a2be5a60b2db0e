using Xamarin.Forms;

namespace Fallout4.Resources
{
	/// <summary>
	/// The app's colours, shared by the pages' XAML.
	/// </summary>
	public static class Colors
	{
		public static readonly Color Background = Color.FromHex ("#0B1A0B");
		public static readonly Color Bar = Color.FromHex ("#163316");
		public static readonly Color Text = Color.FromHex ("#1AFF80");
		public static readonly Color Secondary = Color.FromHex ("#7FBF8C");
	}
}
