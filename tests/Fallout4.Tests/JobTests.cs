/*
 * Runs user jobs end to end. Each test builds a new StandInDevice on the Android head's assembly,
 * which launches the app. The test then drives it with Execute commands while all Console output
 * is captured. Do runs the commands and returns the printed screen, so the assertions match its
 * numbered rows and bracketed fields. Analytics hits and browser openings are printed too, so they
 * are read back from the captured output. Settings.Category, Console.Out and the running
 * application are static, which is why parallel test runs are switched off for the assembly.
 */
using System.IO;
using System.Linq;
using Android;
using Fallout4.Helpers;
using Fallout4.Views;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace Fallout4.Tests
{
	/// <summary>
	/// Each job as a user runs it: the app launched on the stand-in device, driven by its commands.
	/// </summary>
	public class JobTests
	{
		/// <summary>
		/// Collects every printed line, including the "analytics: " and "browser: " ones.
		/// </summary>
		readonly StringWriter output = new StringWriter ();
		readonly StandInDevice device;

		public JobTests ()
		{
			// A test may leave the static category changed, so it is reset here and each test
			// starts on the full cheat list.
			Settings.Category = "All";
			// Must come before the device is created, so the hits sent at launch are captured; the
			// expected list in the last test begins with them.
			System.Console.SetOut (output);
			// Creating the device launches the app at once on a screen 1080 pixels wide.
			device = new StandInDevice (typeof (Droid.MainActivity).Assembly);
		}

		/// <summary>
		/// Asserts that each command succeeds. With no commands, it just returns the current
		/// screen.
		/// </summary>
		string Do (params string[] commands)
		{
			foreach (var command in commands)
				Assert.Null (device.Execute (command));
			return device.Screen ();
		}

		INavigation Navigation => ((MainPage)Application.Current.MainPage).Detail.Navigation;

		[Fact]
		public void StartShowsEveryPcCheat ()
		{
			var screen = Do ();
			Assert.StartsWith ("== CheatsPage ==", screen);
			// The leading newline anchors the row number at a line start, so "12." cannot match
			// inside other text. Twelve rows with no thirteenth is the full PC list.
			Assert.Contains ("\n12. Cavalier's", screen);
			Assert.DoesNotContain ("\n13. ", screen);
		}

		[Fact]
		public void CheatRowShowsNameKeysAndDescription ()
		{
			// A row joins its views with " | ": the name, then the PC keys, then the description.
			Assert.Contains ("\n7. Caps | player.additem 0000000f 500 | Adds 500 bottle caps to your inventory.\n", Do ());
		}

		[Fact]
		public void SearchFiltersAndTogglingOffClearsIt ()
		{
			// An empty search field prints as its placeholder in brackets.
			Assert.Contains ("\n[Search]\n", Do ("tap SearchToggle"));
			// Execute keeps everything after the first space, so the query is " GOD ". A single
			// match means matching ignores case and the surrounding spaces.
			var screen = Do ("type  GOD ");
			Assert.Contains ("\n1. God mode", screen);
			Assert.DoesNotContain ("\n2. ", screen);
			Assert.Contains ("\n1. Bobby pins", Do ("type LOCKPICKING"));
			// A query of only spaces counts as empty, so all twelve rows return.
			Assert.Contains ("\n12. ", Do ("type   "));
			// Toggling search off after a query hides the field and resets the query to "".
			Do ("type tgm", "tap SearchToggle");
			screen = Do ();
			Assert.DoesNotContain ("[", screen);
			Assert.Contains ("\n12. ", screen);
			Assert.Equal ("", ((CheatsPage)device.ShownPage).ViewModel.Query);
		}

		[Fact]
		public void MenuListsEntriesAndTheKeyTogglesIt ()
		{
			// Categories are the numbered rows between the Cheats and Guides entries.
			Assert.Equal ("== Menu ==\nCheats\n1. Player\n2. World\n3. Items\n4. Legendary MODS\nGuides\nCompanions\nAbout\n", Do ("tap TitleBar"));
			Assert.StartsWith ("== CheatsPage ==", Do ("menu"));
			Assert.StartsWith ("== Menu ==", Do ("menu"));
			// The title-bar tap and the second Menu key each open the menu, so two Menu views are
			// sent.
			Assert.Equal (2, output.ToString ().Split ('\n').Count (l => l == "analytics: screenview Menu"));
		}

		[Fact]
		public void CategoryReloadsInPlaceAndCheatsGoesBackToAll ()
		{
			// Row 4 is Legendary MODS. It shows help quoting "attachmod" and only four cheats.
			var screen = Do ("tap TitleBar", "row 4");
			Assert.Contains ("\"attachmod\"", screen);
			Assert.Contains ("\n4. Cavalier's", screen);
			Assert.DoesNotContain ("\n5. ", screen);
			screen = Do ("tap TitleBar", "row 2");
			Assert.DoesNotContain ("attachmod", screen);
			Assert.Contains ("\n1. Show all map markers", screen);
			Assert.Contains ("\n12. ", Do ("tap TitleBar", "tap Cheats"));
			// Switching categories reloads the same page rather than pushing another.
			Assert.Single (Navigation.NavigationStack);
		}

		[Fact]
		public void CategoryFromAnotherPagePushesCheatsAndTheMenuPushesNoSecondOfAKind ()
		{
			Do ("tap TitleBar", "tap Guides", "tap TitleBar", "tap Guides");
			// The second Guides tap pushes no duplicate, so the stack holds only the cheats and
			// guides pages.
			Assert.Equal (2, Navigation.NavigationStack.Count);
			// Row 3 is Items. Picking it from guides pushes a new cheats page on top.
			Assert.Contains ("\n2. Bobby pins", Do ("tap TitleBar", "row 3"));
			Assert.Equal (3, Navigation.NavigationStack.Count);
		}

		[Fact]
		public void GuidesListAndSearch ()
		{
			Assert.Contains ("\n1. [image map.png] | World Map | The Commonwealth's regions and main locations.\n2. ", Do ("tap TitleBar", "tap Guides"));
			// Guide search ignores case and surrounding spaces too.
			var screen = Do ("tap SearchToggle", "type  BOBBLE");
			Assert.Contains ("\n1. [image bobblehead.png] | Bobbleheads", screen);
			Assert.DoesNotContain ("\n2. ", screen);
			Assert.Contains ("\n3. ", Do ("tap SearchToggle"));
		}

		[Fact]
		public void CompanionDetailsAndBack ()
		{
			Assert.Contains ("\n2. [image nick.png] | Nick Valentine\n", Do ("tap TitleBar", "tap Companions"));
			var screen = Do ("row 2");
			Assert.Contains ("[image nick.png]\nNick Valentine\nA detective", screen);
			Assert.Contains ("\nRomance: No\nRace: Synth\nLocation: Diamond City\nPerk: Close to Metal\nPerk effect: ", screen);
			// The details sit in the stack inside the ScrollView, which is the second child of the
			// page's content.
			var details = (StackLayout)((ScrollView)((StackLayout)((ContentPage)device.ShownPage).Content).Children[1]).Content;
			// The image height is 0.588 of the screen width: 1080 × 0.588 = 635.04, compared to
			// six decimal places.
			Assert.Equal (1080 * 0.588, details.Children.OfType<Image> ().Single ().HeightRequest, 6);
			Assert.StartsWith ("== CompanionsPage ==", Do ("back"));
			Assert.Contains ("\nRomance: Yes\n", Do ("row 1"));
		}

		[Fact]
		public void AboutOpensTheLicenceInTheBrowser ()
		{
			Assert.Contains ("Creative Commons Attribution-ShareAlike 3.0", Do ("tap TitleBar", "tap About"));
			// The link sends a "CC-BY-SA" screen view before the browser line.
			Do ("tap LicenseUrl");
			Assert.Contains ("analytics: screenview CC-BY-SA\nbrowser: http://creativecommons.org/licenses/by-sa/3.0/\n", output.ToString ());
		}

		[Fact]
		public void PageViewsEventsAndExceptionsReachAnalytics ()
		{
			// Row 1 opens a companion, whose page view is "Companions:" plus its name. Each menu
			// opening adds a "Menu" view.
			Do ("tap TitleBar", "tap Guides", "tap TitleBar", "tap Companions", "row 1", "tap TitleBar", "tap About");
			Services.GoogleAnalyticsService.TrackEvent ("Cheats", "Copy");
			Services.GoogleAnalyticsService.TrackException ("Data missing", true);
			// Each captured analytics line is compared with its 11-character "analytics: " prefix
			// cut off.
			Assert.Equal (new[] {
				"screenview Cheats", "screenview Menu", "screenview Guides", "screenview Menu", "screenview Companions",
				"screenview Companions:Piper", "screenview Menu", "screenview About", "event Cheats Copy", "exception Data missing fatal"
			}, output.ToString ().Split ('\n').Where (l => l.StartsWith ("analytics: ")).Select (l => l.Substring (11)));
		}
	}
}
