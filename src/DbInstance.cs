/*
 * Prepares the game's SQLite databases at startup and tears them down on destroy. Initialize
 * starts InitDb, which opens the player database directly and, for every other SAOC_DB value,
 * writes the bytes of a TextAsset from the db asset bundle folder to a .dat file under the
 * temporary cache before opening it. Once all are open, the master helper singletons are created
 * so they can read their data. Then every non-player database is closed and its file deleted, and
 * IsReady is set. After that, only the player database stays reachable through GetDatabase.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// DBの読み込みを行う
/// </summary>
[ExecuteInEditMode]
public class DbInstance : MonoBehaviour 
{
    public static readonly string dbAssetExtension = ".db3";
    public static readonly string dbFileExtension = ".dat";
    public static readonly string AssetBunedleFolderName = "data/db";
    public static readonly string StreamingAssetsFolderName = "Db";
    public static readonly string TemporaryFolderName = "file";
    private string URL = string.Empty;
    private static DbInstance instance_;
    public static bool IsReady;
    private Dictionary<SAOC_DB, SqliteDatabase> dbDict;
    private Dictionary<SAOC_DB, bool> needCopyDb = new Dictionary<SAOC_DB, bool>();
    /// <summary>
    /// Databases listed here get false as the third SqliteDatabase argument in InitDb; Initialize
    /// adds playerdb.
    /// </summary>
    private List<SAOC_DB> PlayerDbList = new List<SAOC_DB>();
    public static DbInstance Instance { get { return instance_; } }
    /// <summary>
    /// 各DBのインスタンスを取得
    /// </summary>
    /// <param name="db">ゲームごとに名前を決められている</param>
    /// <returns></returns>
    public SqliteDatabase GetDatabase(SAOC_DB db)
    {
        // DeleteDB closes the non-player connections before IsReady is set, so afterwards they are
        // refused with an error log and null.
        if (IsReady && db != SAOC_DB.playerdb)
        {
            Debug.LogErrorFormat(this.gameObject, "GetDatabase:delete DB {0}", db.ToString());
            return null;
        }
        return dbDict[db];
    }
    public static string GetDatabaseAssetBundleName(SAOC_DB db)
    {
        return db.ToString();
    }

    public static string GetDatabaseFileName(SAOC_DB db)
    {
        // The name is the enum name's hash code read as unsigned, so a hash of -1 becomes
        // "4294967295"; the same name is used for the temporary .dat file.
        return ((uint)db.ToString().GetHashCode()).ToString();
    }

    void Awake()
    {
        // The first DbInstance to wake becomes the shared instance; later ones leave it in place.
        if (Instance == null)
        {
            instance_ = this;
        }
    }
    /// <summary>
    /// 初期化
    /// </summary>
    public void Initialize()
    {
        //プレイヤーDBだけはローカル保存
        PlayerDbList.Add(SAOC_DB.playerdb);
        StartCoroutine(InitDb());
    }
    void OnDestroy()
    {
        // Closes every open connection and deletes the temporary files of all databases except
        // playerdb, whose file is kept on disk.
        foreach (SAOC_DB db in System.Enum.GetValues(typeof(SAOC_DB)))
        {
            if (dbDict != null && dbDict.Count > 0)
            {
                if (dbDict[db] != null)
                {
                    dbDict[db].Close();
                    dbDict[db] = null;
                }
            }
            //プレイヤーでなければ解放
            if (db != SAOC_DB.playerdb) {
                var filePath = Path.Combine(Path.Combine(Application.temporaryCachePath, TemporaryFolderName), GetDatabaseFileName(db) + dbFileExtension);
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
            }
        }
        dbDict = null;
        instance_ = null;
    }

    IEnumerator InitDb()
    {
        // Closes connections from an earlier run so that a repeated Initialize starts from an
        // empty dictionary.
        if (dbDict != null) {
            foreach (KeyValuePair<SAOC_DB, SqliteDatabase> pair in dbDict) {
                if (pair.Value != null) {
                    pair.Value.Close();
                }
            }
            dbDict.Clear();
            dbDict = null;
        }
        dbDict = new Dictionary<SAOC_DB, SqliteDatabase>();
        //DBの初期化
        foreach (SAOC_DB db in System.Enum.GetValues(typeof(SAOC_DB)))
        {
            //プレイヤーデータだった場合のみ、書き込める準備だけする
            if (db == SAOC_DB.playerdb) {
                // The player database is opened straight from its local file name, with no asset
                // bundle load.
                dbDict[db] = new SqliteDatabase(string.Format("{0}{1}", GetDatabaseAssetBundleName(db), dbAssetExtension),
                string.Format("{0}{1}", GetDatabaseFileName(db), dbFileExtension), !PlayerDbList.Contains(db));

            } else {
                string url = AssetBunedleFolderName + GetDatabaseAssetBundleName(db);
                //常時AssetBundleから取ってくる
                yield return LoadDb(url, GetDatabaseAssetBundleName(db), GetDatabaseFileName(db), (result) =>
                {

                    if (!result) {
                        return;
                    }
                    dbDict[db] = new SqliteDatabase(string.Format("{0}{1}", GetDatabaseAssetBundleName(db), dbAssetExtension),
                    string.Format("{0}{1}", GetDatabaseFileName(db), dbFileExtension), false);
                });
                // A failed load leaves no entry, so the coroutine stops here: no helpers are
                // created and IsReady stays false.
                if (!dbDict.ContainsKey(db)) {
                    yield break;
                }
            }
        }

        // Helpers must be created while the master databases are still open and IsReady is false,
        // because their constructors read from them (DbHelpeGameEvent reads gamemaster); DeleteDB
        // then closes those connections and deletes the files.
        CreateDBHelper();
        DeleteDB();

        IsReady = true;
        yield return null;
    }

    /// <summary>
    /// DBの読み込みメソッド
    /// </summary>
    /// <param name="url">ダウンロードURL</param>
    /// <param name="saveasName">保存時の名前</param>
    /// <param name="callback">実行するメソッド</param>
    /// <returns></returns>
    IEnumerator LoadDb(string url, string assetName, string saveasName, Action<bool> callback)
    {
        var fileData = new byte[0];
        var success = true;
        // A null asset marks the load as failed; otherwise its bytes are kept for writing.
        yield return Singleton<ResourceManager>.Instance.GetObject<TextAsset>(AssetBunedleFolderName, assetName, (TextAsset asset) =>
        {
            if(asset == null)
            {
                success = false;
                return;
            }
            
            fileData = asset.bytes;
        }, true);

        if(!success)
        {
            callback(false);
            yield break;
        }
        
        // An empty asset counts as a failure too, so nothing is written for it.
        if (fileData.Length > 0)
        {
            // CreateDirectory does nothing when the folder already exists, and WriteAllBytes
            // overwrites any earlier file of the same name.
            Directory.CreateDirectory(Path.Combine(Application.temporaryCachePath, TemporaryFolderName));

            var filePath = Path.Combine(Path.Combine(Application.temporaryCachePath, TemporaryFolderName), saveasName + dbFileExtension);
            File.WriteAllBytes(filePath, fileData);
            
            callback(true);
        }
        else
        {
            
            callback(false);
        }
    }

    private void CreateDBHelper()
    {
        NonMonoSingleton<DbHelperUiSetting>.Create();
        NonMonoSingleton<DbHelpeGameEvent>.Create();
        NonMonoSingleton<DbHelperActivatePointMaster>.Create();
        NonMonoSingleton<DbHelperAreaMaster>.Create();
        NonMonoSingleton<DbHelperCardMaster>.Create();
        NonMonoSingleton<DbHelperColorParam>.Create();
        NonMonoSingleton<DbHelperEvent2D>.Create();
        NonMonoSingleton<DbHelperEventMaster>.Create();
        NonMonoSingleton<DbHelperItemMaster>.Create();
        NonMonoSingleton<DbHelperMItemEffectMaster>.Create();
        NonMonoSingleton<DbHelperLocatorParam>.Create();
        NonMonoSingleton<DbHelperMAchievementMaster>.Create();
        NonMonoSingleton<DbHelperMAchievementRewardItemMaster>.Create();
        NonMonoSingleton<DbHelperMAchievementRewardMaster>.Create();
        NonMonoSingleton<DbHelperMAreaClearMaster>.Create();
        NonMonoSingleton<DbHelperMAreaPartnerMaster>.Create();
        NonMonoSingleton<DbHelperMExchangeShopLineupCondMaster>.Create();
        NonMonoSingleton<DbHelperMExchangeShopLineupMaster>.Create();
        NonMonoSingleton<DbHelperMExchangeShopMaster>.Create();
        NonMonoSingleton<DbHelperMLoginbonusMaster>.Create();
        NonMonoSingleton<DbHelperMLoginbonusRewardMaster>.Create();
        NonMonoSingleton<DbHelperMMainQuestOrderMaster>.Create();
        NonMonoSingleton<DbHelperMMonsterDefeatBuffMaster>.Create();
        NonMonoSingleton<DbHelperMonster>.Create();
        NonMonoSingleton<DbHelperMQuestDropMaster>.Create();
        NonMonoSingleton<DbHelperMQuestionnaireMaster>.Create();
        NonMonoSingleton<DbHelperMRewardTypeMaster>.Create();
        NonMonoSingleton<DbHelperMShopListMaster>.Create();
        NonMonoSingleton<DbHelperMStampMaster>.Create();
        NonMonoSingleton<DbHelperPlayerMaster>.Create();
        NonMonoSingleton<DbHelperPowerupDefineMaster>.Create();
        NonMonoSingleton<DbHelperProductionGoodsMaster>.Create();
        NonMonoSingleton<DbHelperProductionMaster>.Create();
        NonMonoSingleton<DbHelperProductionMaterialMaster>.Create();
        NonMonoSingleton<DbHelperQuest>.Create();
        NonMonoSingleton<DbHelperSkillMaster>.Create();
        NonMonoSingleton<DbHelperTextMaster>.Create();
    }

    private void DeleteDB() {
        foreach (SAOC_DB db in System.Enum.GetValues(typeof(SAOC_DB))) {
            // Closed entries stay in the dictionary with a null value.
            if (db != SAOC_DB.playerdb) {
                if (dbDict[db] != null) {
                    dbDict[db].Close();
                    dbDict[db] = null;
                }
                var filePath = Path.Combine(Path.Combine(Application.temporaryCachePath, TemporaryFolderName), GetDatabaseFileName(db) + dbFileExtension);
                if (File.Exists(filePath)) {
                    File.Delete(filePath);
                }
            }
        }
    }

    /// <summary>
    /// PlayerDBを削除する
    /// </summary>
    public static void DeletePlayerDB() {
        // Deletes the player database file from the temporary cache, at the same path InitDb gives
        // it.
        var db = SAOC_DB.playerdb;
        var filePath = Path.Combine(Path.Combine(Application.temporaryCachePath, TemporaryFolderName), GetDatabaseFileName(db) + dbFileExtension);
        if (File.Exists(filePath)) {
            File.Delete(filePath);
        }
    }
}//class
