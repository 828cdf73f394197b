/*
 * Runs the boot loading screen. After fading in, it waits for the resource manager and the
 * database to report ready, then expands the two asset bundle tables into concrete bundle names.
 * It downloads each download-only bundle, loads each on-memory bundle, then fades out and switches
 * to the title scene. Callbacks count completions in the static FinishCount, and Start waits until
 * that count reaches AssetBundleTotal. Overall progress comes from ProgressUnitIndex over
 * ProgressUnitTotal, and per-file progress arrives through DownloadingAction. Two static
 * coroutines pick the review or release resource server from a remote settings file and apply
 * downloaded game settings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using SAO.Common;
using SAO.UI;
using UnityEngine;

public class LaunchLoad : Singleton<LaunchLoad>
{
	public enum PublicResourceServerMode
	{
		CheckVesion = 0,		// バージョンで審査かリリースを判別
		ForceReview,			// 審査に強制変更
		ForceRelease,			// リリースに強制変更
	}

	private enum ProgressPhase
	{
		/// <summary>
		/// Max equals 1, the progress total used from Init until Setup replaces it.
		/// </summary>
		Setup,
		Max
	}

	internal class DownloadOnlyAssetBundleInfo
	{
		public string Path;

		public DownloadOnlyAssetBundleInfo(string path)
		{
			this.Path = path;
		}
	}

	internal class OnMemoryAssetBundleInfo
	{
		public string Path;

		public OnMemoryAssetBundleInfo(string path)
		{
			this.Path = path;
		}
	}

	# region 進行関連

	/// <summary>
	/// Count of finished progress units; Init and Setup reset it to 0 and
	/// UpdateAllProgressWithIncrement raises it.
	/// </summary>
	private int ProgressUnitIndex;
	private int ProgressUnitTotal;

	private int AssetBundleTotal;
	private List<string> AssetBundleDownloadOnlyDetails;
	private List<string> AssetBundleOnMemoryDetails;

	/// <summary>
	/// Static so the static callbacks InitFinish and InitDefault can raise it; Setup resets it to 0
	/// before any download starts.
	/// </summary>
	private static int FinishCount;

	# endregion 進行関連

	# region アセットバンドル定義

	//--------------------
	// 前向き確認事項
	// 1 on_memoryで読み込むものは少ないのでこれ１パターンと定義する
	//--------------------

	private readonly DownloadOnlyAssetBundleInfo[] DownloadOnlyAssetBundleTable = new DownloadOnlyAssetBundleInfo[]
	{
		new DownloadOnlyAssetBundleInfo("common/motion/player/f_599"),
		new DownloadOnlyAssetBundleInfo("common/motion/player/m_599"),
		new DownloadOnlyAssetBundleInfo("motion/player/m_501"),
		new DownloadOnlyAssetBundleInfo("motion/player/m_502"),
		new DownloadOnlyAssetBundleInfo("motion/player/m_504"),
		new DownloadOnlyAssetBundleInfo("motion/player/m_505"),
		new DownloadOnlyAssetBundleInfo("motion/player/m_506"),
		new DownloadOnlyAssetBundleInfo("motion/player/f_501"),
		new DownloadOnlyAssetBundleInfo("motion/player/f_502"),
		new DownloadOnlyAssetBundleInfo("motion/player/f_504"),
		new DownloadOnlyAssetBundleInfo("motion/player/f_505"),
		new DownloadOnlyAssetBundleInfo("motion/player/f_506"),
		new DownloadOnlyAssetBundleInfo("ui/main/prefabs/*"),
		new DownloadOnlyAssetBundleInfo("effect/drama/eff_drama_002"),
		new DownloadOnlyAssetBundleInfo("gasya/gasya_01/prefab/gasya_thaeter"),
		new DownloadOnlyAssetBundleInfo("gasya/gasya_01/prefab/gasya_skip_01"),
		new DownloadOnlyAssetBundleInfo("gasya/gasya_01/prefab/gasya_skip_10"),
	};

	/// <summary>
	/// Setup expands each entry, wildcards included, through GetTotalAssetName and counts every
	/// returned name toward AssetBundleTotal.
	/// </summary>
	private readonly OnMemoryAssetBundleInfo[] OnMemoryAssetBundleTable = new OnMemoryAssetBundleInfo[]
	{
		new OnMemoryAssetBundleInfo("shader/*"),
		new OnMemoryAssetBundleInfo("effect/*"),
		new OnMemoryAssetBundleInfo("ui/main/font*"),
		new OnMemoryAssetBundleInfo("ui/main/shader"),
		new OnMemoryAssetBundleInfo("ui/main/material"),
		new OnMemoryAssetBundleInfo("ui/main/texture"),
		new OnMemoryAssetBundleInfo("ui/item/texture/base_waku"),
	};

	# endregion アセットバンドル定義

	IEnumerator Start()
	{
		// Sets the target frame rate to 60 frames per second for the whole app.
		Application.targetFrameRate = 60;

		// 進行表示の初期化
		this.Init();

		// ローディング描画を有効化
		UIManager.DrawLoadFull.DrawEnable = true;
		yield return UIManager.DrawLoadFull.InitializeDraw(100, true);

		// フェードイン
		yield return StartCoroutine(FadeManager.Instance.Fade(FadeManager.Mode.In, null, FadeManager.SpeedType.Normal));

		// リソースマネージャ開始
		StartCoroutine(ResourceManager.Instance.Initialize());
		// Initialize runs as a separate coroutine, so readiness is polled once per frame.
		while (ResourceManager.Instance.IsReady == false)
		{
			yield return null;
		}

		// ロード処理開始
		// ユーザの古いキャッシュを削除する処理にGameSettingsのCDNへのアクセスの完了を待つ必要があるためここにおく
		// GameSettingsのCDNへのアクセス完了はResourceManager.Initialize内で行っている。
		GameSettings.Instance.ProcessCleanCache();

		// DBの設定
		DbInstance.Instance.Initialize();
		while (DbInstance.IsReady == false)
		{
			yield return null;
		}

		// アセットバンドル定義からリソースリストを作成
		this.Setup();

		// ダウンロードのハンドラ
		ResourceManager.Instance.DownloadingAction += Downloading;

		// ダウンロードのみのアセットバンドル群
		foreach (string path in this.AssetBundleDownloadOnlyDetails)
		{
			// The index is right-aligned and the total left-aligned in four columns, so index 3 of
			// 25 shows as "[   3/25  ]".
			UIManager.DrawLoadFull.FileText = string.Format("[{0,4}/{1,-4}]", this.ProgressUnitIndex, this.ProgressUnitTotal);
			UIManager.DrawLoadFull.SingleProgress = 0;

			// DL完了待ち
			yield return ResourceManager.Instance.DownloadOnly(
				path,
				() => {},
				(bool x) => {InitFinish();},
				true);

			// The completion callback counts the bundle toward FinishCount whatever bool it
			// receives.
			this.UpdateAllProgressWithIncrement();
		}

		// メモリに常駐させるアセットバンドル群
		foreach (string path in this.AssetBundleOnMemoryDetails)
		{
			UIManager.DrawLoadFull.FileText = string.Format("[{0,4}/{1,-4}]", this.ProgressUnitIndex, this.ProgressUnitTotal);
			UIManager.DrawLoadFull.SingleProgress = 0;

			// DL後にアセットロード完了待ち
			yield return ResourceManager.Instance.GetAllObjects(
				path,
				(UnityEngine.Object[] objs) => {
					// The loaded objects are not used; InitDefault only counts the bundle as
					// finished.
					StartCoroutine(InitDefault(path, objs));
				},
				true);

			this.UpdateAllProgressWithIncrement();
		}

		// ハンドラはずす
		ResourceManager.Instance.DownloadingAction -= Downloading;

		// FinishCount can lag behind the loops because completions arrive through callbacks. The
		// wait ends once callbacks for every listed name have raised it to AssetBundleTotal.
		while (LaunchLoad.FinishCount < this.AssetBundleTotal)
		{
			yield return null;
		}

		// Fills the extra progress unit that Setup reserved beyond the bundle count.
		this.UpdateAllProgressWithIncrement();

		// フェードアウト
		yield return StartCoroutine(FadeManager.Instance.Fade(FadeManager.Mode.Out, null, FadeManager.SpeedType.Normal));

		// ローディング描画を無効化
		UIManager.DrawLoadFull.DrawEnable = false;

		// タイトルへ遷移
		SceneController.Instance.ChangeScene(SceneController.eScene.Title);
	}

	# region 進行関数

	private void Init()
	{
		this.ProgressUnitIndex = 0;
		// ProgressPhase.Max is 1, so the bar starts at index 0 of 1.
		this.ProgressUnitTotal = (int)LaunchLoad.ProgressPhase.Max;

		this.UpdateAllProgress();
	}

	private void Setup()
	{
		// ダウンロードするファイル数カウント
		this.AssetBundleTotal = 0;

		// パス作成 ダウンロードのみ
		this.AssetBundleDownloadOnlyDetails = new List<string>();
		foreach (DownloadOnlyAssetBundleInfo info in this.DownloadOnlyAssetBundleTable)
		{
			List<string> detail = ResourceManager.Instance.GetTotalAssetName(info.Path);
			this.AssetBundleDownloadOnlyDetails.AddRange(detail);
			this.AssetBundleTotal += detail.Count;
		}

		// パス作成 オンメモリ
		this.AssetBundleOnMemoryDetails = new List<string>();
		foreach (OnMemoryAssetBundleInfo info in this.OnMemoryAssetBundleTable)
		{
			List<string> detail = ResourceManager.Instance.GetTotalAssetName(info.Path);
			this.AssetBundleOnMemoryDetails.AddRange(detail);
			this.AssetBundleTotal += detail.Count;
		}

		this.ProgressUnitIndex = 0;
		// For 9 bundles the total is 10, and the increment below sets the index to 1.
		this.ProgressUnitTotal = this.AssetBundleTotal + 1;	//最後の1枠分を余分に作る
		LaunchLoad.FinishCount = 0;

		this.UpdateAllProgressWithIncrement();
	}

	private void UpdateAllProgress()
	{
		// The ratio becomes a step from 1 to 11: index 3 of 10 gives 30 percent, then 30 / 10 + 1
		// = 4. Index 0 gives 1 and index 10 gives 11.
		float all_temp = (float)this.ProgressUnitIndex / this.ProgressUnitTotal;
		int prog = Mathf.CeilToInt(all_temp * 100);
		UIManager.DrawLoadFull.AllProgress = (prog / 10) +1;
	}

	private void UpdateSingleProgress(float progress)
	{
		UIManager.DrawLoadFull.SingleProgress = progress;
	}

	private void UpdateAllProgressWithIncrement()
	{
		this.ProgressUnitIndex++;
		this.UpdateAllProgress();
	}

	public void AssetProgress(float progress)
	{
		this.UpdateSingleProgress(progress);
	}

	static void Downloading(float progress)
	{
		// Static so that the same delegate can be added to and removed from DownloadingAction; it
		// forwards to the singleton instance.
		LaunchLoad.Instance.AssetProgress(progress);
	}

	static void InitFinish()
	{
		LaunchLoad.FinishCount++;
	}

	/// <summary>
	/// Finishes in one step without reading path or objs.
	/// </summary>
	static IEnumerator InitDefault(string path, UnityEngine.Object[] objs)
	{
		LaunchLoad.InitFinish();
		yield break;
	}

	# endregion 進行関数

	//--------------------------------------------------
	public static IEnumerator SetPublicResourceServer(PublicResourceServerMode server_mode = PublicResourceServerMode.CheckVesion)
	{
		// バージョン
		int[] setting_version = new int[3];
		for (int i = 0; i < 3; ++i)
		{
			setting_version[i] = 0;
		}

		//-------------
		// パスワードとかソルトとか
		CryptionSetting cs = null;
		// Supplies the password, salt and iteration count that decrypt the settings file below.
		yield return ResourceSetting.LoadCryptionSettingAsync((CryptionSetting x) => { cs = x; } );

		// CDNの設定ファイルを読み込み
		string cdn_settings = null;
		while(true)
		{
			// Repeats until decrypted text arrives; a null result means another attempt.
			yield return ResourceManagerCore<ResourceManager>.DirectDownloadDecryptionText(
				@"https://cdn.example/resources/",
				@"3pc56gmd4fz1Qe7G",
				(string res) => { cdn_settings = res; },
				cs.CDNResourceSettingsPassword,
				cs.CDNResourceSettingsSalt,
				cs.CDNResourceSettingsIterationCount);		// 暗号化ファイル用
			if (cdn_settings != null)
			{
				break;
			}
		}

		// 設定ファイルから審査環境とリリース環境のパスをそれぞれ取得
		string setting_review_path = string.Empty;
		string setting_release_path = string.Empty;
		// Each usable line holds comma-separated fields: platform, version, review path, release
		// path. Lines are skipped if they are empty, start with '#', have fewer than four fields
		// or name a platform other than Android.
		StringReader rs = new StringReader(cdn_settings);
		while (rs.Peek() > -1)
		{
			string line = rs.ReadLine();
			if (string.IsNullOrEmpty(line) || line[0] == '#')
			{
				continue;
			}
			string[] words = line.Split(',');
			if (words.Length < 4)
			{
				continue;
			}

			switch(words[0].Trim())
			{
				case @"Android":
					break;
				default:
					continue;
			}

			// A version with fewer than three dot parts leaves the earlier values in place, but
			// the paths below are still taken. A part that fails to parse becomes 0, and a later
			// matching line overwrites an earlier one.
			string[] new_versions = words[1].Trim().Split('.');
			if (new_versions.Length >= 3)
			{
				for (int i = 0; i < 3; ++i)
				{
					int.TryParse(new_versions[i], out setting_version[i]);
				}
			}

			setting_review_path = words[2].Trim();
			setting_release_path = words[3].Trim();
		}
		rs.Close();

		// 現在バージョン
		int[] current_version = new int[3];
		for (int i = 0; i < 3; ++i)
		{
			current_version[i] = 0;
		}

		// バージョンの解析
		string[] current_versions_code = Application.version.Split('.');
		if (current_versions_code.Length >= 3)
		{
			for (int i = 0; i < 3; ++i)
			{
				int.TryParse(current_versions_code[i], out current_version[i]);
			}
		}

		// バージョン比較
		bool review_mode = false;
		switch(server_mode)
		{
			// Any differing part selects review: app 1.2.3 against setting 1.2.4 gives review, and
			// an exact match gives release.
			case PublicResourceServerMode.CheckVesion:
				// アプリバージョンが一つでも違ったらレビューに
				for (int i = 0; i < 3; ++i)
				{
					if (current_version[i] != setting_version[i])
					{
						review_mode = true;
						break;
					}
				}
				break;
			case PublicResourceServerMode.ForceReview:
				review_mode = true;
				break;
			case PublicResourceServerMode.ForceRelease:
				review_mode = false;
				break;
			default:
				break;
		}
		if (server_mode == PublicResourceServerMode.CheckVesion)
		{
			for (int i = 0; i < 3; ++i)
			{
				if (current_version[i] != setting_version[i])
				{
					review_mode = true;
					break;
				}
			}
		}

		// サーバ設定
		if (review_mode)
		{
			// The current graphic quality goes along with the chosen path, so the server matches
			// the active asset variant.
			ResourceManagerCore<ResourceManager>.SetServer(ResourceSetting.TargetEnvironment.Review, CommonSettings.GraphicQuality, setting_review_path);
		}
		else
		{
			ResourceManagerCore<ResourceManager>.SetServer(ResourceSetting.TargetEnvironment.Release, CommonSettings.GraphicQuality, setting_release_path);
		}
	}

	//--------------------------------------------------
	public static IEnumerator LoadGameSettings()
	{
		string game_settings = null;
		while (true)
		{
			// Downloads GameSettings.xml from the current download URL, waiting one frame between
			// attempts until text arrives.
			yield return ResourceManagerCore<ResourceManager>.DirectDownloadText(
				ResourceManagerCore<ResourceManager>.DownloadURL, "GameSettings.xml",
				(string res) => { game_settings = res; });

			if (game_settings != null)
			{
				GameSettings.Load(game_settings);
				break;
			}
			yield return null;
		}

		// Index 0 receives the release domains and index 1 the debug ones. A null or empty URL
		// leaves the existing domain unchanged.
		if (GameSettings.Instance.ReleaseShopServerURL != null && GameSettings.Instance.ReleaseShopServerURL.Length > 0)
		{
			SystemSettings.Instance.SetShopDomain(0, GameSettings.Instance.ReleaseShopServerURL);
		}
		if (GameSettings.Instance.DebugShopServerURL != null && GameSettings.Instance.DebugShopServerURL.Length > 0)
		{
			SystemSettings.Instance.SetShopDomain(1, GameSettings.Instance.DebugShopServerURL);
		}

		if (GameSettings.Instance.ReleaseAuthenticationServerURL != null && GameSettings.Instance.ReleaseAuthenticationServerURL.Length > 0)
		{
			SystemSettings.Instance.SetAuthDomain(0, GameSettings.Instance.ReleaseAuthenticationServerURL);
		}
		if (GameSettings.Instance.DebugAuthenticationServerURL != null && GameSettings.Instance.DebugAuthenticationServerURL.Length > 0)
		{
			SystemSettings.Instance.SetAuthDomain(1, GameSettings.Instance.DebugAuthenticationServerURL);
		}
		
		if (GameSettings.Instance.GetStoreUrl() != null)
		{
			SystemSettings.StoreURL = GameSettings.Instance.GetStoreUrl();
		}

		// A game server is picked at random only when the release list has entries.
		if (GameSettings.Instance.ReleaseGameServerInfo.Length > 0)
		{
			SystemSettings.Instance.RandomGameServerAddress();
		}

		// The stored flag is 0 only before its first write, so the default variant is applied on
		// the first run only. Later runs leave CommonSettings.GraphicQuality as it is.
		int av = PlayerPrefs.GetInt("BootDefaultAssetVatiant", 0);
		if (av == 0)
		{
			PlayerPrefs.SetInt("BootDefaultAssetVatiant", 1);

			// Forcing low models takes precedence over DefaultAssetVariant, and a
			// DefaultAssetVariant of -1 means no default is applied.
			if (GameSettings.Instance.GetForceLowModelSetting())
			{
				CommonSettings.GraphicQuality = ResourceSetting.AssetVariant.LD;
				ResourceManagerCore<ResourceManager>.ChangeVariantServer(CommonSettings.GraphicQuality);
			}
			else
			{
				if (GameSettings.Instance.DefaultAssetVariant != -1)
				{
					CommonSettings.GraphicQuality = (ResourceSetting.AssetVariant)GameSettings.Instance.DefaultAssetVariant;
					ResourceManagerCore<ResourceManager>.ChangeVariantServer(CommonSettings.GraphicQuality);
				}
			}
		}
	}
}
