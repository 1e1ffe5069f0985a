// Stand-in for Unity Ads (UnityEngine.Advertisements): no ads are fetched or shown; showing one prints a line and
// reports it finished.
namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool isSupported = true;

		public static void Initialize(string appId, bool testMode) { Engine.Say("Unity Ads initialized"); }

		public static void Show(string zoneId, ShowOptions options)
		{
			Engine.Say("Unity Ads: ad shown");
			options.resultCallback(ShowResult.Finished);
		}
	}
}
