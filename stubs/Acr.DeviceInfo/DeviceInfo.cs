// Stand-in for the Acr.DeviceInfo package, which is not served here: only the screen width that
// the app reads. The stand-in device sets it.
namespace Acr.DeviceInfo
{
	public static class DeviceInfo
	{
		public static HardwareInfo Hardware { get; } = new HardwareInfo ();
	}

	public class HardwareInfo
	{
		/// <summary>
		/// The screen's width in pixels.
		/// </summary>
		public int ScreenWidth { get; set; }
	}
}
