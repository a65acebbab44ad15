// The start: PlayerPrefs from a file (so a second run resumes), the promo-code server stand-in and the local
// games list, the offerwall's credits, the scenes of the build, then one command a line from stdin (see Commands).
using System;
using PromoServerStandIn;
using UnityEngine;
using VoxelBusters.NativePlugins;

public static class Program
{
	public static int Main(string[] args)
	{
		string prefs = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("ALCHEMY_PREFS");
		if (string.IsNullOrEmpty(prefs))
		{
			prefs = "alchemy.prefs";
		}
		// The game's own log goes to stderr; stdout carries only what the commands print.
		EngineHost.log = Console.Error;
		PlayerPrefs.Load(prefs);
		CloudServices.FilePath = prefs + ".cloud";

		GameScenes.promoURL = PromoServer.Start();
		int.TryParse(Environment.GetEnvironmentVariable("ALCHEMY_OFFERWALL_CREDITS"), out IronSource.OfferwallCredits);
		GameScenes.Register();
		GameScenes.Start();

		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (!Commands.Run(line, Console.Out) || EngineHost.quitRequested)
			{
				break;
			}
		}
		PlayerPrefs.Save();
		PromoServer.Stop();
		return 0;
	}
}
