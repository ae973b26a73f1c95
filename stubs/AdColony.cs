// Stand-in for the AdColony ad SDK, which is not on this machine: no video is fetched or shown.
// A configured zone always has a video; playing one prints a line and pays the zone's reward,
// v4vcAmount of v4vcName, which the ad network's dashboard sets outside the game.
using System;
using System.Collections.Generic;

public static class AdColony
{
	public static Action<bool, string> OnAdAvailabilityChange;
	public static Action<bool, string, int> OnV4VCResult;

	public static string v4vcName = "poketballs";
	public static int v4vcAmount = 1;

	static readonly HashSet<string> zones = new HashSet<string>();

	/// <summary>Records the zones and reports each as available.</summary>
	public static void Configure(string app_version, string app_id, params string[] zone_ids)
	{
		foreach (string zone in zone_ids)
		{
			zones.Add(zone);
			OnAdAvailabilityChange?.Invoke(true, zone);
		}
	}

	public static bool IsVideoAvailable(string zone_id)
	{
		return zones.Contains(zone_id);
	}

	/// <summary>Plays the zone's rewarded video, then reports the reward through OnV4VCResult.</summary>
	public static void OfferV4VC(bool show_popup, string zone_id)
	{
		Console.WriteLine("AdColony video plays in zone " + zone_id);
		OnV4VCResult?.Invoke(true, v4vcName, v4vcAmount);
	}
}
