// Stand-in for the Heyzap ad SDK: no ads are fetched; showing an interstitial prints a line.
using UnityEngine;

namespace Heyzap
{
	public static class HZInterstitialAd
	{
		public static void Show() { Engine.Say("Heyzap: interstitial shown"); }
	}
}
