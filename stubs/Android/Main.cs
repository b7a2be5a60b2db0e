// The stand-in device's entry point, compiled into the Android head: the device starts the app
// that Android would launch.
static class Program
{
	static void Main ()
	{
		Android.StandInDevice.Run (typeof (Program).Assembly);
	}
}
