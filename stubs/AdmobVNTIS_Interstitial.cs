// Stand-in for the AdMob interstitial plug-in, which is not on this machine: no ad is fetched or
// shown; showing one prints a line and raises OnAdOpened.
using System;

public class AdmobVNTIS_Interstitial
{
	static readonly AdmobVNTIS_Interstitial instance = new AdmobVNTIS_Interstitial();

	public event Action OnAdOpened;

	public static AdmobVNTIS_Interstitial _get()
	{
		return instance;
	}

	public static void _showInterstitialImmediately()
	{
		Console.WriteLine("AdMob interstitial shows");
		instance.OnAdOpened?.Invoke();
	}
}
