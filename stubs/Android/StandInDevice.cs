// The stand-in device. Like Android's launcher it starts the activity whose [Activity] says
// MainLauncher = true; it prints the screen shown as text and takes the user's commands:
// tap NAME, row N, type TEXT, menu, back and quit. Its screen is 1080 pixels wide.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Acr.DeviceInfo;
using Android.App;
using Android.Views;
using Xamarin.Forms;

namespace Android
{
	public class StandInDevice
	{
		public StandInDevice (Assembly app)
		{
			DeviceInfo.Hardware.ScreenWidth = 1080;
			var launcher = app.GetTypes ().Single (t => t.GetCustomAttribute<ActivityAttribute> ()?.MainLauncher == true);
			Activity = (Activity)Activator.CreateInstance (launcher);
			Activity.Create (null);
		}

		public Activity Activity { get; }

		/// <summary>
		/// The menu while it is open, else the page on top of the detail's navigation stack.
		/// </summary>
		public Page ShownPage
		{
			get
			{
				var page = Application.Current.MainPage;
				if (page is FlyoutPage flyout)
					page = flyout.IsPresented ? flyout.Flyout : flyout.Detail;
				return page is NavigationPage navigation ? navigation.CurrentPage : page;
			}
		}

		/// <summary>
		/// Starts the app and runs the commands read from standard input until quit or its end, or
		/// until the app closes.
		/// </summary>
		public static void Run (Assembly app)
		{
			var device = new StandInDevice (app);
			Console.Write (device.Screen ());
			string command;
			while ((command = Console.ReadLine ()) != null && command.Trim () != "quit") {
				Console.WriteLine ("> " + command);
				var error = device.Execute (command);
				if (device.Activity.IsFinishing)
					return;
				Console.Write (error != null ? error + "\n" : device.Screen ());
			}
		}

		/// <summary>
		/// Runs one command; gives what was wrong with it, or null.
		/// </summary>
		public string Execute (string command)
		{
			var space = command.IndexOf (' ');
			var verb = space < 0 ? command.Trim () : command.Substring (0, space);
			var argument = space < 0 ? "" : command.Substring (space + 1);
			switch (verb) {
			case "tap":
				var view = ShownPage.FindByName<View> (argument.Trim ());
				if (view == null || !Shown ().Contains (view))
					return "no view named " + argument.Trim () + " is shown";
				foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer> ().ToList ())
					tap.SendTapped (view);
				return null;
			case "row":
				var list = Shown ().OfType<ListView> ().FirstOrDefault ();
				var rows = list == null ? null : Rows (list);
				if (rows == null || !int.TryParse (argument, out var n) || n < 1 || n > rows.Count)
					return "no row " + argument + " is shown";
				((IListViewController)list).NotifyRowTapped (n - 1, rows[n - 1]);
				return null;
			case "type":
				var entry = Shown ().OfType<Entry> ().FirstOrDefault ();
				if (entry == null)
					return "no text field is shown";
				entry.Text = argument;
				return null;
			case "menu":
				Activity.OnKeyUp (Keycode.Menu, new KeyEvent ());
				return null;
			case "back":
				Activity.OnKeyUp (Keycode.Back, new KeyEvent ());
				return null;
			default:
				return "unknown command: " + command;
			}
		}

		/// <summary>
		/// The screen as text: the page's class name, then each visible view's content in order.
		/// </summary>
		public string Screen ()
		{
			var lines = new List<string> { "== " + ShownPage.GetType ().Name + " ==" };
			lines.AddRange (Content (ShownPage));
			return string.Join ("\n", lines) + "\n";
		}

		IEnumerable<Element> Shown () => Shown (ShownPage);

		/// <summary>
		/// The element and its visible descendants in order; a list's rows are not among them.
		/// </summary>
		static IEnumerable<Element> Shown (Element element)
		{
			if (element is VisualElement visual && !visual.IsVisible)
				yield break;
			yield return element;
			if (element is ListView)
				yield break;
			foreach (var child in ((IElementController)element).LogicalChildren)
				foreach (var shown in Shown (child))
					yield return shown;
		}

		static IReadOnlyList<Cell> Rows (ListView list) => ((ITemplatedItemsView<Cell>)list).TemplatedItems;

		static IEnumerable<string> Content (Element element)
		{
			foreach (var shown in Shown (element)) {
				if (shown is Label label)
					yield return label.Text;
				else if (shown is Entry entry)
					yield return "[" + (string.IsNullOrEmpty (entry.Text) ? entry.Placeholder : entry.Text) + "]";
				else if (shown is Image image)
					yield return "[image " + (image.Source as FileImageSource)?.File + "]";
				else if (shown is ListView list) {
					var rows = Rows (list);
					for (var i = 0; i < rows.Count; i++)
						yield return (i + 1) + ". " + string.Join (" | ", Content (((ViewCell)rows[i]).View));
				}
			}
		}
	}
}
