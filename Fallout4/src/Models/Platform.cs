/*
 * Game platforms; CheatsService keeps only the cheats and keys matching one.
 */
namespace Fallout4.Models
{
	public enum Platform
	{
		PC,
		PS4,
		XboxOne
	}
}
