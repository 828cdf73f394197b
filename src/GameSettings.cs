using System;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// Game settings read from the CDN's GameSettings.xml: server URLs, store URL, game servers, the
/// asset variant of a first boot and the version of the bundle cache.
/// </summary>
public class GameSettings
{
	private const string CacheVersionKey = "BundleCacheVersion";

	public static GameSettings Instance { get; private set; }

	public string ReleaseShopServerURL;
	public string DebugShopServerURL;
	public string ReleaseAuthenticationServerURL;
	public string DebugAuthenticationServerURL;
	public string StoreURL;
	public string[] ReleaseGameServerInfo = new string[0];
	public bool ForceLowModel;
	/// <summary>A ResourceSetting.AssetVariant number, or -1 to keep the current quality.</summary>
	public int DefaultAssetVariant = -1;
	/// <summary>Bundles cached under another version are out of date.</summary>
	public int CacheVersion;

	public static void Load(string xml)
	{
		using (var reader = new StringReader(xml))
		{
			Instance = (GameSettings)new XmlSerializer(typeof(GameSettings)).Deserialize(reader);
		}
	}

	public bool GetForceLowModelSetting()
	{
		return ForceLowModel;
	}

	public string GetStoreUrl()
	{
		return StoreURL;
	}

	/// <summary>Deletes the downloaded bundles when they were cached under another CacheVersion.</summary>
	public void ProcessCleanCache()
	{
		if (PlayerPrefs.GetInt(CacheVersionKey, -1) != CacheVersion)
		{
			if (Directory.Exists(ResourceManager.CachePath))
			{
				Directory.Delete(ResourceManager.CachePath, true);
			}
			PlayerPrefs.SetInt(CacheVersionKey, CacheVersion);
		}
	}
}
