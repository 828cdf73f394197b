using UnityEngine;

/// <summary>
/// Password, salt and iteration count of the key that the CDN's settings file is encrypted with.
/// </summary>
public class CryptionSetting : ScriptableObject
{
	public string CDNResourceSettingsPassword;
	public string CDNResourceSettingsSalt;
	public int CDNResourceSettingsIterationCount;
}
