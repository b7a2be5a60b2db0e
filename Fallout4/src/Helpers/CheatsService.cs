using System.Collections.Generic;
using System.IO;
using System.Linq;
using Fallout4.Models;
using Newtonsoft.Json;

namespace Fallout4.Helpers
{
	/// <summary>
	/// Reads the cheats, companions and guides from Data.json, embedded in this assembly.
	/// </summary>
	public static class CheatsService
	{
		static Data data;

		class Data
		{
			public List<Cheat> Cheats { get; set; }

			public List<Companion> Companions { get; set; }

			public List<Guide> Guides { get; set; }
		}

		static Data Loaded
		{
			get
			{
				if (data == null) {
					using (var stream = typeof (CheatsService).Assembly.GetManifestResourceStream ("Fallout4.Data.json"))
					using (var reader = new StreamReader (stream))
						data = JsonConvert.DeserializeObject<Data> (reader.ReadToEnd ());
				}
				return data;
			}
		}

		/// <summary>
		/// The cheats that have keys for the platform, each holding only that platform's keys: all
		/// of them for "All", else those in the category.
		/// </summary>
		public static List<Cheat> GetCheats (Platform platform, string category)
		{
			return Loaded.Cheats
				.Where (c => c.Keys.Any (k => k.Platform == platform) && (category == "All" || c.Categories.Contains (category)))
				.Select (c => new Cheat {
					Name = c.Name,
					Keys = c.Keys.Where (k => k.Platform == platform).ToList (),
					Description = c.Description,
					Categories = c.Categories
				}).ToList ();
		}

		/// <summary>
		/// The categories of the platform's cheats, in data order.
		/// </summary>
		public static List<string> GetCategories (Platform platform)
		{
			return GetCheats (platform, "All").SelectMany (c => c.Categories).Distinct ().ToList ();
		}

		public static List<Companion> GetCompanions ()
		{
			return Loaded.Companions;
		}

		public static List<Guide> GetGuides ()
		{
			return Loaded.Guides;
		}
	}
}
