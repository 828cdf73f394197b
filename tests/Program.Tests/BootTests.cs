/*
 * Integration tests drive the boot flow and the launch loaders against served fixture files, then
 * check the downloads, server URLs and databases they leave behind. Each test builds a fresh world
 * through TestWorld, sometimes with resources or a database already in place, and steps frames
 * until a condition holds. Settings are written under TestWorld.Served before the loader runs,
 * either as an encrypted CSV of server rows or as one GameSettings.xml per asset variant.
 */
using System.IO;
using System.Linq;
using SAO.Common;
using SAO.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class BootTests : WorldTest
{
	[Fact]
	public void BootReachesTitleWithTheMasterDbLoaded()
	{
		TestWorld.New();
		// No served bundle names this file, and the last asserts expect boot to have removed it
		// from the cache.
		var stale = Path.Combine(ResourceManager.CachePath, "stale/bundle");
		Directory.CreateDirectory(Path.GetDirectoryName(stale));
		File.WriteAllText(stale, "old");
		var launch = BootScene.Build();
		// The screen reference is taken before the run, so its final counters can still be read
		// after the scene has switched to Title.
		var screen = UIManager.DrawLoadFull;
		TestWorld.Run(() => SceneManager.GetActiveScene().name == "Title");

		Assert.False(launch);
		Assert.False(screen.DrawEnable);
		// These counters are fixed by the served fixture set, so adding or removing fixture
		// bundles changes them.
		Assert.Equal(11, screen.AllProgress);
		Assert.Equal("[  30/31  ]", screen.FileText);
		Assert.Equal(1f, FadeManager.Instance.Alpha);
		Assert.False(File.Exists(stale));
		Assert.True(File.Exists(Path.Combine(ResourceManager.CachePath, "motion/player/f_506")));
		Assert.True(ResourceManager.Instance.IsLoaded("shader/effect"));
		Assert.Equal("https://cdn.example/resources/release/hd/", ResourceManager.DownloadURL);
		Assert.Equal("https://shop.example/", SystemSettings.Instance.ShopDomain[0]);
		Assert.Equal(new[] { "https://auth.example/", "https://auth-debug.example/" }, SystemSettings.Instance.AuthDomain);
		Assert.Equal(4, DbHelperQuest.Instance.GetQuestMasterAll().Count);
		Assert.Equal("Quest accepted", DbHelperTextMaster.Instance.GetText("System_Hud_Quest_Info_Accept_Format"));
		// After boot, the game master database is expected to be closed and only the player
		// database open, with one file in the temporary folder.
		Assert.Null(DbInstance.Instance.GetDatabase(SAOC_DB.gamemaster));
		Assert.NotNull(DbInstance.Instance.GetDatabase(SAOC_DB.playerdb));
		var dbFolder = Path.Combine(Application.temporaryCachePath, DbInstance.TemporaryFolderName);
		Assert.Single(Directory.GetFiles(dbFolder));
		// The DbInstance is destroyed before DeletePlayerDB, and the folder is then expected to be
		// empty.
		Object.DestroyImmediate(DbInstance.Instance);
		DbInstance.DeletePlayerDB();
		Assert.Empty(Directory.GetFiles(dbFolder));
	}

	[Fact]
	public void AMasterDbBundleWithoutTheDbOpensNoDatabase()
	{
		var managers = TestWorld.NewWithResources();
		// The cached master bundle is empty, so there is no database file to extract, and after
		// ten frames IsReady stays false.
		TestWorld.CacheEmptyBundle(DbInstance.AssetBunedleFolderName);
		managers.AddComponent<DbInstance>().Initialize();
		Host.RunFrames(10);
		Assert.False(DbInstance.IsReady);
		var dbFolder = Path.Combine(Application.temporaryCachePath, DbInstance.TemporaryFolderName);
		Assert.False(File.Exists(Path.Combine(dbFolder, DbInstance.GetDatabaseFileName(SAOC_DB.gamemaster) + DbInstance.dbFileExtension)));
	}

	/// <summary>
	/// Encrypts the CSV with the password, salt and iteration count of the CryptionSetting
	/// resource. It writes the result as the settings file in its own served folder and returns the
	/// folder name for TestWorld.New.
	/// </summary>
	static string ServeSettings(string name, string csv)
	{
		var cs = Resources.Load<CryptionSetting>("Settings/CryptionSetting");
		Directory.CreateDirectory(Path.Combine(TestWorld.Served, name));
		File.WriteAllBytes(Path.Combine(TestWorld.Served, name, CdnBuilder.SettingsFileName),
			CdnBuilder.Encrypt(csv, cs.CDNResourceSettingsPassword, cs.CDNResourceSettingsSalt, cs.CDNResourceSettingsIterationCount));
		return name;
	}

	/// <summary>
	/// In the first row, the last Android row wins: it is written with spaces around 1.0.0, and it
	/// beats the comment, the blank line, the three-field row, the iOS row and the 9.9.9 row.
	/// Against app version 1.0.0, the rows 1.0.1 and 1.0 expect the review URL. Row 0.0.0 against
	/// app version 1.4 expects the release URL. The variant folder hd/ is always appended.
	/// </summary>
	[Theory]
	[InlineData("1.0.0", "# a comment\nAndroid,1.0.0,https://short/review\niOS,1.0.0,https://ios/review,https://ios/release\nAndroid,9.9.9,https://a/review,https://a/release\n\nAndroid, 1.0.0 ,https://b/review,https://b/release\n", "https://b/release/hd/")]
	[InlineData("1.0.0", "Android,1.0.1,https://b/review,https://b/release\n", "https://b/review/hd/")]
	[InlineData("1.0.0", "Android,1.0,https://b/review,https://b/release\n", "https://b/review/hd/")]
	[InlineData("1.4", "Android,0.0.0,https://b/review,https://b/release\n", "https://b/release/hd/")]
	public void SettingsRowsChooseTheServerByVersion(string version, string csv, string url)
	{
		// The CSV's hash gives each data row its own served folder, and that name stays stable
		// within one test process.
		TestWorld.New(ServeSettings("settings" + csv.GetHashCode(), csv));
		HostSettings.Version = version;
		try
		{
			TestWorld.RunCoroutine(LaunchLoad.SetPublicResourceServer());
		}
		finally
		{
			// The version is static, so it is restored in finally and a failing coroutine cannot
			// leak 1.4 into later tests.
			HostSettings.Version = "1.0.0";
		}
		Assert.Equal(url, ResourceManager.DownloadURL);
	}

	/// <summary>
	/// Writes the same XML under both hd and ld, so the file is found whichever variant the loader
	/// picks. The XML always ends with release game server g1. The method then points the release
	/// server at that folder and runs the loader to its end.
	/// </summary>
	static void LoadGameSettings(string xml)
	{
		var name = "gs" + xml.GetHashCode();
		foreach (var variant in new[] { "hd", "ld" })
		{
			Directory.CreateDirectory(Path.Combine(TestWorld.Served, name, variant));
			File.WriteAllText(Path.Combine(TestWorld.Served, name, variant, "GameSettings.xml"), "<GameSettings>" + xml + "<ReleaseGameServerInfo><string>g1</string></ReleaseGameServerInfo></GameSettings>");
		}
		ResourceManagerCore<ResourceManager>.SetServer(ResourceSetting.TargetEnvironment.Release, CommonSettings.GraphicQuality, TestWorld.Url + name);
		TestWorld.RunCoroutine(LaunchLoad.LoadGameSettings());
	}

	[Fact]
	public void FirstBootVariantAndServerUrls()
	{
		TestWorld.New();
		// On a first boot, DefaultAssetVariant 1 is expected to select LD and move the download
		// URL into the ld folder.
		LoadGameSettings("<DefaultAssetVariant>1</DefaultAssetVariant><DebugShopServerURL>https://debug-shop/</DebugShopServerURL>");
		Assert.Equal(ResourceSetting.AssetVariant.LD, CommonSettings.GraphicQuality);
		Assert.EndsWith("/ld/", ResourceManager.DownloadURL);
		Assert.Equal("https://debug-shop/", SystemSettings.Instance.ShopDomain[1]);
		Assert.Equal("g1", SystemSettings.Instance.GameServerAddress);

		// Only the first boot applies the variant; empty URLs leave their slot as it was.
		CommonSettings.GraphicQuality = ResourceSetting.AssetVariant.HD;
		LoadGameSettings("<DefaultAssetVariant>1</DefaultAssetVariant><DebugShopServerURL></DebugShopServerURL>");
		Assert.Equal(ResourceSetting.AssetVariant.HD, CommonSettings.GraphicQuality);
		Assert.Equal("https://debug-shop/", SystemSettings.Instance.ShopDomain[1]);

		TestWorld.New();
		// ForceLowModel overrides DefaultAssetVariant 0 and still gives LD.
		LoadGameSettings("<ForceLowModel>true</ForceLowModel><DefaultAssetVariant>0</DefaultAssetVariant>");
		Assert.Equal(ResourceSetting.AssetVariant.LD, CommonSettings.GraphicQuality);

		TestWorld.New();
		CommonSettings.GraphicQuality = ResourceSetting.AssetVariant.LD;
		// A variant of -1 keeps the LD that was already set.
		LoadGameSettings("<DefaultAssetVariant>-1</DefaultAssetVariant>");
		Assert.Equal(ResourceSetting.AssetVariant.LD, CommonSettings.GraphicQuality);
	}

	[Fact]
	public void BundlePatternsAndMasterQueries()
	{
		TestWorld.NewWithDb();
		var resources = ResourceManager.Instance;
		// A trailing * matches everything under a path (five prefabs) or a name prefix (font*),
		// while a name without * matches only itself.
		Assert.Equal(5, resources.GetTotalAssetName("ui/main/prefabs/*").Count);
		Assert.Equal(new[] { "ui/main/font_jp" }, resources.GetTotalAssetName("ui/main/font*"));
		Assert.Equal(new[] { "ui/main/shader" }, resources.GetTotalAssetName("ui/main/shader"));
		Assert.Empty(resources.GetTotalAssetName("nothing/*"));

		var events = DbHelpeGameEvent.Instance;
		// The expected ids keep the order 3, 5, 2, so the result is not sorted by id.
		Assert.Equal(new[] { 3, 5, 2 }, events.GetConditionMasterList(1).Select(x => x.id));
		Assert.Empty(events.GetConditionMasterList(99));
		Assert.Equal(new uint[] { 100, 101, 102, 103 }, events.GetGameEventMasterByAreaId(10).Select(x => x.game_event_masterid));

		var points = DbHelperActivatePointMaster.Instance;
		Assert.Equal(4, points.GetMActivatePointMaster().Count);
		Assert.Equal(new uint[] { 7001, 7002 }, points.GetMActivatePointMaster(area_masterid: 10).Select(x => x.activate_masterid));
		Assert.Equal(new uint[] { 7003 }, points.GetMActivatePointMaster(area_masterid: 20, view_flag: 1).Select(x => x.activate_masterid));
		// Of the four points, condition_masterid 0 selects two, so zero acts as a real filter
		// value and not as a wildcard.
		Assert.Equal(new uint[] { 7002, 7004 }, points.GetMActivatePointMaster(condition_masterid: 0).Select(x => x.activate_masterid));
		Assert.Equal(new uint[] { 7001 }, points.GetMActivatePointMaster(7001, 10, 1, 1, 1).Select(x => x.activate_masterid));
		// A query on a table that does not exist is expected to throw rather than return no rows.
		Assert.Throws<SqliteException>(() => DbInstance.Instance.GetDatabase(SAOC_DB.playerdb).ExecuteQuery("SELECT * FROM Missing"));
	}
}
