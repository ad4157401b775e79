// Stand-in for the ad SDK, which is not here: it shows no ads and prints what would show. It never
// pays the video reward by itself; only a caller's own line sets coin_on_videoad.
using System;

public class AdsManager
{
	public static bool coin_on_videoad;
	static readonly AdsManager shared = new AdsManager ();

	public static AdsManager SharedObject ()
	{
		return shared;
	}

	public void ShowBanner ()
	{
		Console.WriteLine ("ad shown: banner");
	}

	public void ShowAdmobInterstitial ()
	{
		Console.WriteLine ("ad shown: interstitial");
	}

	public void ShowUnityADS ()
	{
		Console.WriteLine ("ad shown: video");
	}
}
