// Stand-in for the Chartboost SDK: no network; a call says what it would show.
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation();
	}

	public static class Chartboost
	{
		static readonly HashSet<CBLocation> cached = new HashSet<CBLocation>();
		public static void cacheInterstitial(CBLocation location) { cached.Add(location); }

		public static void showInterstitial(CBLocation location)
		{
			if (cached.Remove(location))
			{
				Debug.Log("Chartboost interstitial shown");
			}
		}
	}
}
