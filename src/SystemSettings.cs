using System;

/// <summary>
/// The servers this run talks to: shop and authentication domains per slot (0 release, 1 debug),
/// the store URL and the game server chosen among those listed.
/// </summary>
public class SystemSettings : NonMonoSingleton<SystemSettings>
{
	private static readonly Random random = new Random();

	public static string StoreURL { get; set; }

	public string[] ShopDomain = new string[2];
	public string[] AuthDomain = new string[2];
	public string GameServerAddress;

	public void SetShopDomain(int index, string domain)
	{
		ShopDomain[index] = domain;
	}

	public void SetAuthDomain(int index, string domain)
	{
		AuthDomain[index] = domain;
	}

	public void RandomGameServerAddress()
	{
		var servers = GameSettings.Instance.ReleaseGameServerInfo;
		GameServerAddress = servers[random.Next(servers.Length)];
	}
}
