using System;
using Xamarin.Forms;

namespace Fallout4.Extensions
{
	public static class ViewExtensions
	{
		/// <summary>
		/// Runs the action each time the view is tapped.
		/// </summary>
		public static void OnTap (this View view, Action<object> action)
		{
			view.GestureRecognizers.Add (new TapGestureRecognizer { Command = new Command (action) });
		}
	}
}
