/*
 * Checks the rules of CheatsService filtering and CheatsPageViewModel search and help, using the
 * embedded data without the device. The view model reads the static category when it is built and
 * on Load, so the constructor resets it.
 */
using System.Collections.Generic;
using System.Linq;
using Fallout4.Helpers;
using Fallout4.Models;
using Fallout4.ViewModels;
using Xunit;

namespace Fallout4.Tests
{
	/// <summary>
	/// The rules the cheats page rests on, through the real data and view model.
	/// </summary>
	public class RuleTests
	{
		public RuleTests ()
		{
			Settings.Category = "All";
		}

		[Fact]
		public void CheatsAreFilteredByPlatformAndCategory ()
		{
			// No cheat has PS4 keys.
			Assert.Empty (CheatsService.GetCheats (Platform.PS4, "All"));
			Assert.Equal (12, CheatsService.GetCheats (Platform.PC, "All").Count);
			// Filtered cheats keep the order of the data.
			Assert.Equal (new[] { "Show all map markers", "Unlock", "Resurrect" }, CheatsService.GetCheats (Platform.PC, "World").Select (c => c.Name));
			// Categories keep first-seen order, with duplicates removed.
			Assert.Equal (new[] { "Player", "World", "Items", "Legendary MODS" }, CheatsService.GetCategories (Platform.PC));
			Assert.Empty (CheatsService.GetCategories (Platform.XboxOne));
		}

		[Fact]
		public void SearchSkipsCheatsWithNoDescription ()
		{
			var viewModel = new CheatsPageViewModel ();
			// Set directly instead of loaded, so one cheat has a null description.
			viewModel.Cheats = new List<Cheat> {
				new Cheat { Name = "tgm" },
				new Cheat { Name = "tcl", Description = "Walk through walls" }
			};
			// "tcl" matches only through its description. The cheat without one must be skipped
			// rather than fail.
			viewModel.Query = "WALLS";
			Assert.Equal ("tcl", viewModel.FilteredCheats.Single ().Name);
		}

		[Fact]
		public void OnlyLegendaryModsShowsTheHelp ()
		{
			// Set before construction, because the view model reads it then.
			Settings.Category = "Legendary MODS";
			var viewModel = new CheatsPageViewModel ();
			Assert.True (viewModel.ShowHelp);
			Assert.Contains ("attachmod", viewModel.Help);
			// Category matching is case-sensitive: the lowercase name matches nothing, so Load
			// finds no cheats and hides the help.
			Settings.Category = "legendary mods";
			viewModel.Load ();
			Assert.False (viewModel.ShowHelp);
			Assert.Equal ("", viewModel.Help);
			Assert.Empty (viewModel.Cheats);
		}
	}
}
