using System;
using System.Collections;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

/// <summary>
/// CDN access shared by the resource managers: the chosen server and variant, the local bundle
/// cache, and direct downloads of text files, plain or encrypted.
/// </summary>
public class ResourceManagerCore<T> : Singleton<T> where T : MonoBehaviour
{
	private static string serverPath;

	/// <summary>The folder of the chosen environment and variant, ending in '/'.</summary>
	public static string DownloadURL { get; private set; }

	/// <summary>The local folder of downloaded bundles.</summary>
	public static string CachePath
	{
		get { return Path.Combine(Application.temporaryCachePath, "bundle"); }
	}

	public static void SetServer(ResourceSetting.TargetEnvironment environment, ResourceSetting.AssetVariant variant, string path)
	{
		serverPath = path;
		ChangeVariantServer(variant);
	}

	public static void ChangeVariantServer(ResourceSetting.AssetVariant variant)
	{
		DownloadURL = serverPath.TrimEnd('/') + "/" + variant.ToString().ToLowerInvariant() + "/";
	}

	/// <summary>Gives the file's text, or null when the download fails.</summary>
	public static IEnumerator DirectDownloadText(string url, string fileName, Action<string> callback)
	{
		using (WWW www = new WWW(url + fileName))
		{
			yield return www;
			callback(string.IsNullOrEmpty(www.error) ? www.text : null);
		}
	}

	/// <summary>
	/// Gives the text of a file encrypted with AES (CBC, PKCS7), its key and IV taken in that order
	/// from Rfc2898DeriveBytes over the password and salt; null when the download or the decryption
	/// fails.
	/// </summary>
	public static IEnumerator DirectDownloadDecryptionText(string url, string fileName, Action<string> callback, string password, string salt, int iterationCount)
	{
		using (WWW www = new WWW(url + fileName))
		{
			yield return www;
			string text = null;
			if (string.IsNullOrEmpty(www.error))
			{
				try
				{
					using (var derive = new Rfc2898DeriveBytes(password, Encoding.UTF8.GetBytes(salt), iterationCount))
					using (var aes = Aes.Create())
					using (var decryptor = aes.CreateDecryptor(derive.GetBytes(32), derive.GetBytes(16)))
					{
						text = Encoding.UTF8.GetString(decryptor.TransformFinalBlock(www.bytes, 0, www.bytes.Length));
					}
				}
				catch (CryptographicException)
				{
					text = null;
				}
			}
			callback(text);
		}
	}
}
