using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Resource settings: which CDN environment and asset variant to use, and the crypt settings of
/// the CDN's settings file.
/// </summary>
public static class ResourceSetting
{
	public enum TargetEnvironment
	{
		Review,
		Release,
	}

	/// <summary>Asset quality; its number is GameSettings' DefaultAssetVariant.</summary>
	public enum AssetVariant
	{
		HD,
		LD,
	}

	/// <summary>Loads the settings asset kept in Resources (Settings/CryptionSetting).</summary>
	public static IEnumerator LoadCryptionSettingAsync(Action<CryptionSetting> callback)
	{
		yield return null;
		callback(Resources.Load<CryptionSetting>("Settings/CryptionSetting"));
	}
}
