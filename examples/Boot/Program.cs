using System;
using System.Linq;
using SAO.Common;
using SAO.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The start: plays the host's part. "Boot --build-cdn SOURCE OUTPUT SCHEMA" builds what the CDN
/// serves; "Boot" runs the boot scene frame by frame until the Title scene is loaded, printing what
/// the player would see, and exits 0 only when Title was reached.
/// </summary>
static class Program
{
	const int MaxFrames = 6000;

	static int Main(string[] args)
	{
		if (args.Length == 4 && args[0] == "--build-cdn")
		{
			CdnBuilder.Build(args[1], args[2], args[3]);
			Console.WriteLine("CDN built in " + args[2]);
			return 0;
		}

		BootScene.Build();
		var screen = UIManager.DrawLoadFull;
		string shown = null;
		bool title = Host.RunUntil(() =>
		{
			string now = string.Format("loading screen: {0} {1} file {2:P0} all {3}/11", screen.DrawEnable ? "on " : "off", screen.FileText, screen.SingleProgress, screen.AllProgress);
			if (now != shown)
			{
				Console.WriteLine(now);
				shown = now;
			}
			return SceneManager.GetActiveScene().name == "Title";
		}, MaxFrames);

		Console.WriteLine("server: " + ResourceManager.DownloadURL + " (variant " + CommonSettings.GraphicQuality + ")");
		if (GameSettings.Instance != null)
		{
			var system = SystemSettings.Instance;
			Console.WriteLine("shop: " + string.Join(", ", system.ShopDomain) + "; auth: " + string.Join(", ", system.AuthDomain)
				+ "; store: " + SystemSettings.StoreURL + "; game server: " + system.GameServerAddress);
		}
		if (DbInstance.IsReady)
		{
			Console.WriteLine("master DB: " + DbHelperQuest.Instance.GetQuestMasterAll().Count + " quests, "
				+ DbHelpeGameEvent.Instance.GetGameEventMasterAll().Count + " game events, "
				+ DbHelperActivatePointMaster.Instance.GetMActivatePointMaster().Count + " activate points");
		}
		Console.WriteLine("scene: " + SceneManager.GetActiveScene().name + " after " + Time.frameCount + " frames");
		return title ? 0 : 1;
	}
}
