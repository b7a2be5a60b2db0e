using Fallout4.Models;

namespace Fallout4.Helpers
{
	public static class Settings
	{
		public static Platform Platform { get; set; } = Platform.PC;

		/// <summary>
		/// The cheat category shown; "All" shows every cheat.
		/// </summary>
		public static string Category { get; set; } = "All";
	}
}
