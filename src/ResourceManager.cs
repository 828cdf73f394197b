using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Asset-bundle manager. Initialize chooses the CDN server, reads the game settings and the list
/// of bundles; bundles are then downloaded into the local cache, loaded and kept until removed.
/// </summary>
public class ResourceManager : ResourceManagerCore<ResourceManager>
{
	/// <summary>The list of bundle names in the chosen server's folder, one a line.</summary>
	public const string BundleListFileName = "AssetBundleList.txt";

	private List<string> bundleNames = new List<string>();
	private Dictionary<string, AssetBundle> loadedBundles = new Dictionary<string, AssetBundle>();

	public bool IsReady { get; private set; }

	/// <summary>Download progress (0 to 1) of the requests made with progress reporting on.</summary>
	public event Action<float> DownloadingAction;

	public IEnumerator Initialize()
	{
		yield return LaunchLoad.SetPublicResourceServer();
		yield return LaunchLoad.LoadGameSettings();

		string list = null;
		while (list == null)
		{
			yield return DirectDownloadText(DownloadURL, BundleListFileName, (string res) => { list = res; });
			if (list == null)
			{
				yield return null;
			}
		}
		bundleNames = list.Split('\n').Select(x => x.Trim()).Where(x => x.Length > 0).ToList();
		IsReady = true;
	}

	/// <summary>
	/// Expands a table entry: a name ending in '*' gives every listed bundle that starts with what
	/// comes before it; a plain name gives itself.
	/// </summary>
	public List<string> GetTotalAssetName(string path)
	{
		if (path.EndsWith("*"))
		{
			string prefix = path.Substring(0, path.Length - 1);
			return bundleNames.Where(x => x.StartsWith(prefix, StringComparison.Ordinal)).ToList();
		}
		return new List<string> { path };
	}

	/// <summary>Downloads the bundle into the local cache unless it is there; no load.</summary>
	public IEnumerator DownloadOnly(string path, Action onStart, Action<bool> onFinish, bool isProgress)
	{
		if (onStart != null)
		{
			onStart();
		}
		bool success = false;
		yield return Download(path, isProgress, (bool x) => { success = x; });
		if (onFinish != null)
		{
			onFinish(success);
		}
	}

	/// <summary>Loads the bundle (downloading it if needed) and hands back all its objects, none on failure.</summary>
	public IEnumerator GetAllObjects(string path, Action<UnityEngine.Object[]> callback, bool isProgress)
	{
		AssetBundle bundle = null;
		yield return LoadBundle(path, isProgress, (AssetBundle x) => { bundle = x; });
		callback(bundle == null ? new UnityEngine.Object[0] : bundle.LoadAllAssets());
	}

	/// <summary>Hands back one asset of the bundle, or null.</summary>
	public IEnumerator GetObject<T>(string path, string assetName, Action<T> callback, bool isProgress = false) where T : UnityEngine.Object
	{
		AssetBundle bundle = null;
		yield return LoadBundle(path, isProgress, (AssetBundle x) => { bundle = x; });
		callback(bundle == null ? null : bundle.LoadAsset<T>(assetName));
	}

	/// <summary>Unloads the loaded bundle whose last path part is assetName.</summary>
	public void RemoveAssetBundle(string assetName)
	{
		foreach (string path in loadedBundles.Keys.Where(x => Path.GetFileName(x) == assetName).ToList())
		{
			loadedBundles[path].Unload(false);
			loadedBundles.Remove(path);
		}
	}

	public bool IsLoaded(string path)
	{
		return loadedBundles.ContainsKey(path);
	}

	private IEnumerator LoadBundle(string path, bool isProgress, Action<AssetBundle> callback)
	{
		AssetBundle bundle;
		if (!loadedBundles.TryGetValue(path, out bundle))
		{
			bool success = false;
			yield return Download(path, isProgress, (bool x) => { success = x; });
			if (success && !loadedBundles.TryGetValue(path, out bundle))
			{
				bundle = AssetBundle.LoadFromFile(Path.Combine(CachePath, path));
				loadedBundles[path] = bundle;
			}
		}
		callback(bundle);
	}

	private IEnumerator Download(string path, bool isProgress, Action<bool> callback)
	{
		string file = Path.Combine(CachePath, path);
		if (!File.Exists(file))
		{
			using (WWW www = new WWW(DownloadURL + path))
			{
				while (!www.isDone)
				{
					ReportProgress(isProgress, www.progress);
					yield return null;
				}
				if (!string.IsNullOrEmpty(www.error))
				{
					Debug.LogError("download " + path + ": " + www.error);
					callback(false);
					yield break;
				}
				Directory.CreateDirectory(Path.GetDirectoryName(file));
				File.WriteAllBytes(file, www.bytes);
			}
		}
		ReportProgress(isProgress, 1f);
		callback(true);
	}

	private void ReportProgress(bool isProgress, float progress)
	{
		if (isProgress && DownloadingAction != null)
		{
			DownloadingAction(progress);
		}
	}
}
