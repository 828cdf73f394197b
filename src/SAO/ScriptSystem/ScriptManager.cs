using SAO.Sound;
using SAO.UI;
using SAO.UI.Parts;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
namespace SAO.ScriptSystem
{
	public interface IScriptPlayer
	{
		// <summary>
		// 破棄
		// </summary>
		bool Destroy();
		// <summary>
		// 停止＆リセット
		// </summary>
		void Reset();
		// <summary>
		// バイナリでダンプされたLuaスクリプトを実行する
		// </summary>
		void Run( byte[] luaScriptBinary );
		// <summary>
		// Luaスクリプトテキストを実行する
		// </summary>
		void Run( string luaScriptText );
		// <summary>
		// 実行中かどうか
		// </summary>
		bool IsRunning();
		// <summary>
		// アップデート
		// </summary>
		void Update();
	}
	/// <summary>
	/// スクリプトエンジンの種類
	/// </summary>
	public enum eEngineType
	{
		/// <summary>
		/// INVALID is 0, so an unset engine type reads as INVALID.
		/// </summary>
		INVALID,	//!< 不正
		MOONSHARP,	//!< MoonSharp
		SLUA,		//!< Slua
	}
}
namespace SAO.Sound
{
    /// <summary>
    /// SE優先度.
    /// </summary>
    public enum SoundPriority
    {
        /// <summary>
        /// NPCの足音.
        /// </summary>
        NPC_Foot,

        /// <summary>
        /// NPC.
        /// </summary>
        NPC,

        /// <summary>
        /// モブ.
        /// </summary>
        Mob,

        /// <summary>
        /// ターゲットキャラ.
        /// </summary>
        Target,

        /// <summary>
        /// プレイヤーの足音.
        /// </summary>
        PC_Foot,

        /// <summary>
        /// プレイヤー.
        /// </summary>
        PC,

        /// <summary>
        /// ボイス
        /// </summary>
        Voice,

        /// <summary>
        /// バトル.
        /// </summary>
        Battle,

        /// <summary>
        /// SE
        /// </summary>
        System,

        /// <summary>
        /// BGM
        /// </summary>
        BGM,
    };
}
namespace SAO.UI
{
    public enum AnnounceType
    {
        /// <summary>
        /// システムアナウンス
        /// </summary>
        System = 0,

        /// <summary>
        /// 運営アナウンス
        /// </summary>
        GM = 1

    }
	public enum CanvasPriorty
	{
        GAMEINFO = 10,
        BOSSNAME = 20,

        /// <summary>
        /// Canvas priorities act as draw order: a larger value is drawn over a smaller one. Values
        /// sit in bands, about 1000 for system screens, 2000 for HUD and menus, 3000 for
        /// full-screen overlays, 4000 and up for dialogs, so a new entry should take a free value
        /// inside its band.
        /// </summary>
        Screen = 1010,			// SystemFadeScreen.

        Chat = 1020,				// チャット.
        /// <summary>
        /// HUD starts the 2000 band. Values below it here are drawn under the HUD.
        /// </summary>
        HUD = 2010,				// この以下は各自UIフォルダに.
        HIT_INFO = 2011,
        EventHud = 2012,			// イベント共通ＨＵＤ.
        DyingEffect = 2013,		// 瀕死エフェクト.
        DeadAlert = 2030,
        DeadChat = 2034,			// 死亡チャット.
        ChatList = 2038,			// チャットログ.
        Report = 2040,			// 通報.

        EmotionMenu = 2050,		// 表情変更.

        MainMenu = 2100,
        StatusMenu = 2102,
        QuestList = 2111,
        Achievement = 2112,
        Inventory_Eq = 2120,
        Inventory_ava = 2121,
        Inventory_soul = 2122,
        Inventory_item = 2123,
        Inventory_shopb = 2124,
        Inventory_present_h = 2125,
        SystemSettingMenu = 2130,
        GameSettingMenu = 2131,

        CharacterCreate = 2200,	// キャラメイク.
        CharaCreateMenu = 2201,

        Event2DRoot = 2300,       // 2DイベントルートUI.
        Event2DUI = 2301,       // 2Dイベント汎用ダイアログ.
        GroupList_Main = 2400,    // グループリスト.
        GroupList_Password = 2401,// パスワード入力.
        // npc
        NpcMenu = 2500,           // npcmenu
        QuestDetail = 2501,       // questdetail
        // コミュニティ
        Community_PlayerSearch = 2602,
        Community_Party = 2601,
        Community_Friend = 2600,
        Community_Guild = 2603,
        Community_Blacklist = 2604,
        Community_PlayerList = 2605,
        Community_Profile = 2610,
        Community_ContactList = 2611,
        Community_ContactList_Button = 2612,

        // Npc Shop
        Npc_Shop = 2700,
        Npc_Shop_Sort = 2701,
        Npc_TradeBanner = 2710,
        Npc_Trade = 2711,
        Npc_Card = 2720,
        Npc_Card_Result = 2721,
        Npc_Equip = 2722,
        Npc_Equip_Result = 2723,
        Npc_SimpleConfirm = 2724,
        Npc_ItemNumDlg = 2725,
        Npc_Production = 2730,
        Message_Main = 2800,
        Login_Bonus = 2801,
        CutInSkill = 2900,        // CutInskill.
        /// <summary>
        /// The line holds a full-width space between the value and its comment, which some editors
        /// show as a blank.
        /// </summary>
        Announce = 2901,　        // アナウンス.
        Item_Detail = 2920,    // アイテム詳細.
        RandomBonusResult = 2921,    // ランダムボーナス結果.
        InventoryItemShortcut = 2930, // インベントリアイテムショートカット
        EventScreen = 3040,		// 2Dイベント用Screen.
        EquipScreen = 3050,		// 装備用Screen.
        // タイトル関連.
        TitleScreen = 3080,		// シーン全体の背景.
        TitleMenu = 3081,
        TitleSetting = 3085,

        LoadScreen = 3090,		// ローディング画面.
        FadeScreen = 3100,		// 切り替え用ブラック.
        NowLoading = 3150,		// ＮｏｗＬｏａｄｉｎｇ.
        BuffIcon = 3400,          // Buff.
        /// <summary>
        /// ActivatePoint is placed above the loading and buff layers so that this display shows
        /// over them.
        /// </summary>
        ActivatePoint = 3450,					// EXPなので最前面に.
        AreaName = 3500,			// エリア名.
        Congratulations = 3550,
        GashaCharacter = 3600,      // ガチャキャラ.
        GashaTheater = 3650,      // シアター（仮）.
        QuestResult = 3690,				// クエストリザルト.
        QuestClear = 3700,        // クエストクリア.
        DebugConsole = 3990,      // デバックコンソール.
        DialNumber = 4000,        // ダイアルロック.
        DialogLoginBonus = 4001,   //ログインボーナス.
        CoinShop = 4099,          // コインショップ.
        DialogUser = 4100,        // ユーザーダイアログ.
        DialogSystem = 4200,      // システムダイアログ.
        DialogSort = 4300,        // ソートダイアログ.
        DialogNpcCard = 4400,        // NPCカードダイアログ.
        DialogNpcEquip = 4500,        // NPC装備ダイアログ.
        /// <summary>
        /// LoadSimple and ProgressDialog sit above every dialog band, so a short load or a progress
        /// bar covers an open dialog.
        /// </summary>
        LoadSimple = 5000,				// 一時的に使うロード画面（インベントリなど).
        ProgressDialog = 5010,		// プログレスダイアログ.
        /// <summary>
        /// Webview and TouchEffect are the largest values, so a web page and the touch effect are
        /// drawn above every dialog and loading screen.
        /// </summary>
        Webview = 9000,           // Webview.
        TouchEffect = 9999,        // タッチエフェクト : Mouse中.
    }
}
namespace SAO.UI
{
	// <summary>
	// ガチャのレアリティ
	// </summary>
	public enum EGashaRarelity {
		/// <summary>
		/// Rarelity1 is 0 here, but in the color enum the same name is 1 because that enum adds
		/// Rarelity0 first. Values are not interchangeable between the two enums.
		/// </summary>
		Rarelity1,    // 低.
		Rarelity2,    // 中.
		Rarelity3,    // 高.
		Rarelity4,    // 最高.
	}
  // <summary>
	// ガチャのレアリティ by Color
	// </summary>
	public enum EGashaRarelityForColor {
		Rarelity0,	// ☆なし
    Rarelity1,  // ☆1.
		Rarelity2,  // ☆2.
		Rarelity3,  // ☆3.
		Rarelity4,  // ☆4.
	}
	// <summary>
	// カラー更新処理
	// /// </summary>
	public interface IColorUpdate {
    void SetDefaultColor();
    void SetSelectedColor();
  }
}
namespace SAO.UI
{
	/// <summary>
	/// インフォ用のData
	/// </summary>
	public struct InfoTextData 
	{
		public int m_type;              // タイプ.
		public string m_text;           // 文字.
		public GameObject m_rootObj;    // ルートオブジェクト.
        public GameObject m_targetObj;  // 対象のオブジェクト.
        public Vector2 m_offset;   // 補正値.
	}
}
namespace SAO.UI
{
	/// <summary>
	/// NpcMenuのWindow
	/// </summary>
	public enum eNpcMenuResult : int
	{
		/// <summary>
		/// ERROR is -1, so the valid results start at 0 with CANCEL. Adding a value before CANCEL
		/// shifts the number of every valid result.
		/// </summary>
		ERROR=-1,

		CANCEL,			//!< タイトルへ
		CANCEL_BY_SCRIPT,//!< スクリプトによるタイトルへ強制戻し
		TALK,			//!< 会話
		NPC_SHOP,		//!< ショップ
		QUEST_TALK,		//!< クエスト会話
		QUEST_LIST,		//!< クエスト一覧
		QUEST_HINT,		//!< クエストヒント
		ENTER_DUNGEON,//!< ダンジョンワープ発動
	}
	/// <summary>
	/// Menuの状態
	/// </summary>
	public enum eNpcMenuStatus
	{
		/// <summary>
		/// IDLE is set to 0 so the default value of the field is the idle state.
		/// </summary>
		IDLE = 0,
		LOADING,
		OPEN,
		CLOSE
	}
}
namespace SAO.UI
{
	
	/// <summary>
	/// QuestDetailのWindowの結果
	/// </summary>
	public enum eQuestDetailResult : int
	{
		OK,
		CANCEL,
		LOOP,
	}
	/// <summary>
	/// QuestDetail状態
	/// </summary>
	public enum eQuestDetailStatus
	{
		/// <summary>
		/// Detail status goes through LOADING, OPEN and CLOSING to CLOSED. Unlike the list and menu
		/// states it separates closing from closed.
		/// </summary>
		IDLE=0,
		LOADING,
		OPEN,
		CLOSING,
		CLOSED,
	}
	/// <summary>
	/// クエスト詳細Windowの表示種類
	/// </summary>
	public enum eQuestDetailWindowType : int
	{
		NONE,
		RECIEVE,//!< 受注前
		PROGRESS,//!< 受注後
		COMPLETE,//!< 達成後
		POSSIBLE,//!< クエスト受注可能
	}
}
namespace SAO.UI
{
	public enum eQuestListMode : int
	{
		NONE,

		PROGRESS,//!< 進行中
		COMPLETE,//!< 達成
		CHARA_QUEST,//!< キャラクタークエスト
		POSSIBLE,//!< 受注可能クエスト
	}
	/// <summary>
	/// QuestList状態
	/// </summary>
	public enum eQuestListStatus
	{
		IDLE = 0,
		LOADING,
		OPEN,
		CLOSE
	}
}
namespace SAO.UI
{
	/// <summary>
	/// QuestWindow内で使用するテキスト
	/// </summary>
	public enum eQuestUIText : int {
		/// <summary>
		/// 詳細画面のタイトル
		/// </summary>
		QUEST_DETAIL_TITLE,
		/// <summary>
		/// 詳細-クエスト内容ヘッダー
		/// </summary>
		QUEST_DETAIL_SECTION_DATA,
		/// <summary>
		/// 詳細-クエスト内容-制限時間
		/// </summary>
		QUEST_DETAIL_SECTION_DATA_LIMIT,
		/// <summary>
		/// 詳細-クエスト内容-クライアント
		/// </summary>
		QUEST_DETAIL_SECTION_DATA_CLIENT,
		/// <summary>
		/// 詳細-クエスト内容-概要
		/// </summary>
		QUEST_DETAIL_SECTION_DATA_SUMMARY,
		/// <summary>
		///  詳細-クエスト内容-達成条件
		/// </summary>
		QUEST_DETAIL_SECTION_DATA_CONDITION,
		/// <summary>
		/// 詳細- クエスト報酬
		/// </summary>
		QUEST_DETAIL_SECTION_REWARD,
		/// <summary>
		/// 詳細-クエスト報酬-経験値
		/// </summary>
		QUEST_DETAIL_SECTION_REWARD_EXP,
		/// <summary>
		///  詳細- クエスト報酬-コル
		/// </summary>
		QUEST_DETAIL_SECTION_REWARD_COL,
		/// <summary>
		/// 詳細-ボタン-クエスト受注
		/// </summary>
		QUEST_DETAIL_RECIEVE,
		/// <summary>
		///  詳細- ボタン-クエスト継続
		/// </summary>
		QUEST_DETAIL_PROGRESS,
		/// <summary>
		///  詳細- ボタン-クエストキャンセル
		/// </summary>
		QUEST_DETAIL_CANCEL_QUEST,
		/// <summary>
		/// ダイアログ-クエストキャンセル
		/// </summary>
		QUEST_DETAIL_DIALOG_QUEST_CANCEL,
		/// <summary>
		/// ダイアログ-クエストキャンセル成功
		/// </summary>
		QUEST_DETAIL_DIALOG_QUEST_CANCEL_SUCCESS,
		/// <summary>
		/// ダイアログ-クエストキャンセル失敗
		/// </summary>
		QUEST_DETAIL_DIALOG_QUEST_CANCEL_FAILED,
		/// <summary>
		/// ダイアログ-クエスト報告
		/// </summary>
		QUEST_DETAIL_DIALOG_QUEST_REPORT,
		/// <summary>
		/// ダイアログ-クエスト報告成功
		/// </summary>
		QUEST_DETAIL_DIALOG_QUEST_REPORT_SUCCESS,
		/// <summary>
		///  ダイアログ--クエスト報告失敗
		/// </summary>
		QUEST_DETAIL_DIALOG_QUEST_REPORT_FAILED,
		//-----------------------------
		/// <summary>
		/// NPCメニュータイトル
		/// </summary>
		NPCMENU_TITLE,
		// -- クエスト一覧系--.
		/// <summary>
		/// 一覧 - クエストタイトル
		/// </summary>
		QUEST_LIST_QUEST_TITLE,
		/// <summary>
		/// 一覧 - クエスト完了
		/// </summary>
		QUEST_LIST_QUEST_COMPLETE,
		/// <summary>
		/// 一覧 - 期限無し
		/// </summary>
		QUEST_LIST_QUEST_NOLIMIT,
		/// <summary>
		/// 一覧 - 推奨レベル
		/// </summary>
		QUEST_LIST_RECOMMEND_LEVEL,
		/// <summary>
		/// 一覧 - 進行中がなければ
		/// </summary>
		QUEST_LIST_EMPTY_PROGRESS,
		/// <summary>
		///  一覧 - 完了がなければ
		/// </summary>
		QUEST_LIST_EMPTY_COMPLETE,
		/// <summary>
		/// 一覧-メインカテゴリ
		/// </summary>
		QUEST_LIST_CATEGORY_MAIN,
		/// <summary>
		/// 一覧- サブカテゴリ
		/// </summary>
		QUEST_LIST_CATEGORY_SUB,
		/// <summary>
		/// 一覧- イベントカテゴリ
		/// </summary>
		QUEST_LIST_CATEGORY_EVENT,
        /// <summary>
        /// 一覧- デイリーカテゴリ
        /// </summary>
        QUEST_LIST_CATEGORY_DAILY,
        /// <summary>
        /// 一覧- ウィークリーカテゴリ
        /// </summary>
        QUEST_LIST_CATEGORY_WEEKLY,
		/// <summary>
		/// クエスト一覧 - 下部インフォ - クエスト日数
		/// </summary>
		QUEST_INFO_REMAIN,
		/// <summary>
		/// クエスト一覧 - 下部インフォ - クエストまでの残り日時
		/// </summary>
		QUEST_INFO_REMAIN_TIME_FORMAT,
		/// <summary>
		/// 一覧 - 推奨レベル
		/// </summary>
		QUEST_INFO_RECOMMEND_LEVEL,
		/// <summary>
		/// クエスト一覧 - 下部インフォ - クエスト進捗
		/// </summary>
		QUEST_INFO_PROGRESS,

        /// <summary>
        /// 詳細-相棒レベルアップ！！
        /// </summary>
        QUEST_DETAIL_SECTION_DATA_PARTNER,
		/// <summary>
		/// 一覧 - 受注可能クエストがなければ
		/// </summary>
		QUEST_LIST_EMPTY_ACCEPT,
		/// <summary>
		/// 一覧- キャラクタークエストカテゴリ
		/// </summary>
		QUEST_LIST_CATEGORY_CHARACTER,

		/// <summary>
		/// 一覧- ショップメニューカテゴリ
		/// </summary>
		NPCMENU_CATEGORY_SHOP,

		/// <summary>
		///  一覧- ギルドメニューカテゴリ
		/// </summary>
		NPCMENU_CATEGORY_GUILD,

		/// <summary>
		///  一覧- ダンジョンメニューカテゴリ
		/// </summary>
		NPCMENU_CATEGORY_DUNGEON,

		/// <summary>
		///  一覧- クエストメニューカテゴリ
		/// </summary>
		NPCMENU_CATEGORY_QUEST,

		/// <summary>
		///  一覧- 会話メニューカテゴリ
		/// </summary>
		NPCMENU_CATEGORY_TALK,

		/// <summary>
		/// アイテム購入リスト
		/// </summary>
		NPCMENU_ITEM_BUY,

		/// <summary>
		/// アイテム売却リスト
		/// </summary>
		NPCMENU_ITEM_SELL,

		/// <summary>
		/// 装備強化屋
		/// </summary>
		NPCMENU_SMITH_EQUIP,

		/// <summary>
		/// カード強化屋
		/// </summary>
		NPCMENU_SMITH_CARD,

		/// <summary>
		///強化精錬屋「プレイヤー」
		/// </summary>
		NPCMENU_SMITH_PARLOR_PLAYER,

		/// <summary>
		///強化精錬屋「相棒」
		/// </summary>
		NPCMENU_SMITH_PARLOR_PARTNER,

		/// <summary>
		/// 協力工房屋
		/// </summary>
		NPCMENU_SMITH_PRODUCT,

		/// <summary>
		/// ギルド貢献ＰＴ引き換え
		/// </summary>
		NPCMENU_EXCHANGE_MEDAL,

		/// <summary>
		/// These three keys come after NPCMENU_EXCHANGE_MEDAL so the values of the earlier keys
		/// keep their numbers. New keys should also go at the end.
		/// </summary>
		QUEST_INFO_REMAIN_DAYS_FORMAT,
		/// <summary>
		/// QUEST_LIST_CATEGORY_TOWER sits here, not next to the other list categories, so that no
		/// earlier value is renumbered.
		/// </summary>
		QUEST_LIST_CATEGORY_TOWER,
		QUEST_LIST_NAVI_BUTTON,
	}
}
namespace SAO.UI.Card
{
	/// <summary>
	/// カード表示の種類
	/// </summary>
	public enum eCardType : int
	{
		THUMB,
		NORMAL,
		DETAIL,
		/// <summary>
		/// MAX is a count of the display kinds, not a kind itself. It stays last so it equals the
		/// number of entries before it, 3 here.
		/// </summary>
		MAX,
	}
}
namespace SAO.UI.Chat
{
	/// <summary>
	/// チャットカテゴリ
	/// </summary>
	public enum ChatCategory : int
	{
		/// <summary>
		/// The values are implicit, Say 0 to System 6. Any code that stores them as numbers depends
		/// on this order.
		/// </summary>
		Say,
		GM,
		Group,
		Guild,
		Party,
		Tell,
		System,
	}
	/// <summary>
	/// チャットウィンドウの表示モード
	/// </summary>
	public enum ChatWindowMode : int
	{
		Standard,
		Compact,
	}
}

//----------------------------------------------------
namespace SAO.UI.GroupChat
{
    public static class GroupChatPrefabPaths
    {
        /// <summary>
        /// The folder paths end with a slash, so a file name is simply appended. For example
        /// GROUP_LIST becomes "ui/main/prefabs/groupchat/groupchat_list".
        /// </summary>
        private const string ROOT_DIRECTORY = "ui/main/prefabs/groupchat/";
        private const string ROOT_DIRECTORY_OLD = "ui/main/prefabs/group/";

        /// <summary>
        /// ストロングチャット ★★★仮★★★ リスト画面 Prefab のパス.
        /// </summary>
        public const string GROUP_SEARCH = ROOT_DIRECTORY + "groupchat_top";
        public const string GROUP_LIST = ROOT_DIRECTORY+ "groupchat_list";
        public const string GROUP_LIST_BUTTON = ROOT_DIRECTORY + "groupchat_list_button";
        public const string GROUP_SETTING = ROOT_DIRECTORY + "groupchat_create";
        /// <summary>
        /// GROUP_CHAT and GROUP_MEMBER_INFO load from the older group folder. The other paths use
        /// the groupchat folder.
        /// </summary>
        public const string GROUP_CHAT = ROOT_DIRECTORY_OLD + "group_chat";
        public const string GROUP_INPUT_PASSWORD = ROOT_DIRECTORY + "groupchat_pass";
        public const string GROUP_MEMBER_INFO = ROOT_DIRECTORY_OLD + "group_member_info";
    }
}
namespace SAO.UI.GroupChat
{
    /// <summary>
    /// ストロングチャットウィンドウレイヤー用 IF.
    /// </summary>
    public interface IGroupChatWindowLayer
    {
        GameObject GameObj { get; }
        /// <summary>
        /// IsActiveLayer can only be set, so a caller cannot read back whether a layer is active.
        /// </summary>
        bool IsActiveLayer { set; }
    };
}
namespace SAO.UI.GroupChat.Data
{
    /// <summary>
    /// パスワード条件一致タイプ.
    /// </summary>
    public enum EPasswordConditionType
    {
        /// <summary>
        /// None is the first value, 0, so it is also the default of an uninitialised field of this
        /// type.
        /// </summary>
        None,
        NotLocked,
        Locked
    }
}
//---------------------------------------------------------------
namespace SAO.UI.GroupChat.Window
{
    /// <summary>
    /// ストロングチャットウィンドウ Interface
    /// </summary>
    public interface IGroupChatWindow : IWindow
    {
        /// <summary>
        /// タイトルテキスト.
        /// </summary>
        Text WindowTitleText { get; }
        /// <summary>
        /// ウィンドウ削除アクション.
        /// </summary>
        System.Action OnExit { set; }

        /// <summary>
        /// ウィンドウタイトルの再ローカライズ.
        /// </summary>
        void Localize();
    }
}
namespace SAO.UI.Input
{
	/// <summary>
	/// VirtualCanvas Partsで使用するInterface
	/// </summary>
	public interface IVirtualAxis {
		/// <summary>
		/// Axis is a settable delegate. Assigning it replaces any earlier handler instead of adding
		/// one.
		/// </summary>
		Action<Vector2> Axis { get; set; } // 軸値入力アクション
	}
	public delegate void InputEventHandler( object sender, InputEventArgs e );
}
namespace SAO.UI.Npc.NpcCard
{
	/// <summary>
	/// カードメニューの種類
	/// </summary>
	public enum ECardMenuType {
		Enhancement,	//!< 強化
		Evolution,		//!< 進化
		Upgrade,		//!< 覚醒
	}
    
}
namespace SAO.UI.Npc.NpcCard.Parts.ConsumeList
{
	/// <summary>
	/// NpcCard ConsumeListで継承するIF
	/// </summary>
	internal interface INpcCardConsumeListImpl
	{
		bool IsExecutable();//!< 実行可能か？

        /// <summary>
        /// The callback takes an int and a bool, with the int matching CurrentSelectedButtonIndex.
        /// The bool's meaning is set by the implementer.
        /// </summary>
        System.Action<int, bool> OnSelectedItem { set; }
        int CurrentSelectedButtonIndex { get;  }
	}
}
namespace SAO.UI.Npc.NpcEquip
{
	public enum ENpcEquipMenuType
	{
		Enhancement,
		Evolution
	}
}
//--------------------------------------------------------
namespace SAO.UI.Npc.NpcMenuCommon.Inventory
{
    /// <summary>
    /// 消費アイテムリストUIが使用するインターフェース.
    /// </summary>
    public interface IEnhancementConsumeCheck
    {
        /// <summary>
        /// 最大レベルに達しているか？.
        /// </summary>
        bool IsMaxLevel { get; }

        /// <summary>
        /// 最大レベルまで到達可能かを判定する.
        /// </summary>
        /// <param name="ItemIDList">判定用の消費アイテム一覧.</param>
        bool IsEnoughConsumeToMaxLevel(List<int> ItemIDList);
    }

}
namespace SAO.UI.ObjectInfo
{
	/// <summary>
	/// バトル用フロート用のData
	/// </summary>
	public struct BattlePopTextData
	{
		public BattlePopRender.eType m_Type;              // タイプ.
		public string m_Text;           // 文字.
		public UnityEngine.GameObject m_RootObj;    // ルートオブジェクト.
        public UnityEngine.GameObject m_TargetObj;  // 対象のオブジェクト.
	}
}
//--------------------------------------------------------
namespace SAO.UI.Parts
{
    /// <summary>
    /// ボタンのUI Interface
    /// </summary>
    public interface IButton
    {
        Action ButtonAction { get; set; }

        void BackKeyDown();
        void BackKeyUp();
    }
	/// <summary>
	///  ドラッグインターフェース
	/// </summary>
	public interface IDragButton
	{
		Action DownAction { get; set; }
		Action UpAction { get; set; }
		/// <summary>
		/// DargAction is the drag callback and receives two Vector2 values. The name is used here
		/// exactly as written.
		/// </summary>
		Action<Vector2, Vector2> DargAction { get; set; }
	}
	/// <summary>
	/// グリッドリストを使用するUI Interface
	/// </summary>
	public interface IGridListControl
	{
		/// <summary>
		/// アイテム数を取得
		/// </summary>
		int GetItemCount();

		/// <summary>
		/// 基準となるアイテムを取得
		/// </summary>
		GameObject GetOriginalItem();

		/// <summary>
		/// アイテム更新処理
		/// </summary>
		void UpdateItem(GameObject obj, int itemNumber);
	}
    /// <summary>
    /// グループ化対象ボタン Interface.
    /// </summary>
    public interface IGroupButton
    {
        /// <summary>
        /// ロック判定.
        /// </summary>
        bool Locked { get; set; }

        /// <summary>
        /// ロック時の実行Action.
        /// </summary>
        Action<bool> LockAction { get; set; }
    }

	/// <summary>
	/// キー入力にボタンの状態を変化させるインターフェース
	/// </summary>
	public interface IInputKeyUI
	{
		void KeyDown( KeyCode key );
		void KeyUp( KeyCode key );
	};
    /// <summary>
    /// メニューボタン用 Interface.
    /// </summary>
    public interface IMenuButton : IButton , IGroupButton
    {
        /// <summary>
        /// 初期化処理.
        /// </summary>
        void SetUp();
        
		/// <summary>
		/// 開く
		/// </summary>
        IEnumerator Open(MenuButtonData data, float time);

		/// <summary>
		/// 閉じる
		/// </summary>
        IEnumerator Close(float time);

		/// <summary>
		/// 選択
		/// </summary>
		IEnumerator Selected();
		/// <summary>
		/// 非選択
		/// </summary>
		IEnumerator NonSelected();
		/// <summary>
		/// 短いボタン
		/// </summary>
		IEnumerator SetShort();
		/// <summary>
		/// 長いボタン
		/// </summary>
		IEnumerator SetLong();
    }

    /// <summary>
    /// メニューのコンテンツ Interface
    /// </summary>
    public interface IMenuContent
    {
        // コンテンツのセットアップ.
        IEnumerator SetUpContent();
        // 開く.
        IEnumerator Open(MenuData data);
        // 閉じる.
        IEnumerator Close(bool closeOnly = false);

        // コンテンツを開いているかの判定.
        bool IsOpen { get; }

        // CloseAction
        Action CloseAction { get; set; }
    }
	/// <summary>
	/// 開くものInterface
	/// </summary>
	public interface IOpenable {
		bool IsOpen { get; }    // 開いてるかどうか. 公開.
		void Open(System.Action callback = null);   // 開く.UI実装(Action)
		void Close(System.Action callback = null);  // 閉じる.UI実装(Action)
	}
	/// <summary>
	/// Result実行interface
	/// </summary>
	public interface ISelectResult
	{
		Action<int> ResultAction { get; set; }//!< SelectItemResult.
	}
    /// <summary>
    /// スキルボタン Interface
    /// </summary>
    public interface ISkillButton
    {
        System.Action DownAction { get; set; }
        System.Action UpAction { get; set; }
        // IsCoolTime.
        float IsCoolTime { get; set; }

        IEnumerator SetSkillMaster(MSkillMaster master);
    }
    /// <summary>
    /// ウィンドウ Interface
    /// </summary>
    public interface IWindow : IOpenable
    {
        IButton CloseButton { get; }
    }

}
namespace UICommonEnum
{
	/// <summary>
	/// Filter values are text keys of the form 1700xxyy: the middle pair picks the group, the last
	/// pair the entry. For example 170040100 is group 04, entry 01. ALL is 170070100 in every
	/// filter enum, so one key serves all of them.
	/// </summary>
	public enum ACTIVE_CARD_FILTER_TYPE
	{
		NONE = 0,
		/// <summary>
		/// The card filters take their values from group 04, the same values as SOUL_FILTER_TYPE.
		/// </summary>
		ONE_HANDED_SWORD  = 170040100, // 片手剣.
		ONE_HANDED_RAPIER = 170040200, // 片手細剣.
		ONE_HANDED_CLUB   = 170040300, // 片手棍.
		TWO_HANDED_AXE    = 170040400, // 両手斧.
		TWO_HANDED_SPEAR  = 170040500, // 両手槍.
		SHIELD            = 170040600, // 盾
		ALL = 170070100, // すべて.
	}

	/// <summary>
	/// ARMOR_LOWER and ARMOR_UPPER have identical members and values. A change to one should be
	/// made to the other.
	/// </summary>
	public enum ARMOR_LOWER_FILTER_TYPE
	{
		NONE              = 0,
		UPPER_BODY_ARMOR  = 170010700, // 上半身防具.
		LOWER_BODY_ARMOR  = 170010800, // 下半身防具.
		FULL_ARMOR        = 170010900, // 全身防具.
		ALL = 170070100, // すべて.
	}

	public enum ARMOR_UPPER_FILTER_TYPE
	{
		NONE              = 0,
		UPPER_BODY_ARMOR  = 170010700, // 上半身防具.
		LOWER_BODY_ARMOR  = 170010800, // 下半身防具.
		FULL_ARMOR        = 170010900, // 全身防具.
		ALL = 170070100, // すべて.
	}

	public enum AVATAR_ACC_FILTER_TYPE
	{
		NONE              = 0,
		FULL_FACE         = 170030100, // フルフェイス.
		FACE              = 170030200, // フェイス.
		MOUTH             = 170030300, // マウス.
		BODY              = 170030400, // ボディ.
		BACK              = 170030500, // バック.
		WAIST             = 170030600, // ウエスト.
		ARM               = 170030700, // アーム.
		HAND              = 170030800, // ハンド.
		LEG               = 170030900, // レッグ.
		FOOT              = 170031000, // フット.
		ALL               = 170070100, // すべて.
	}

	public enum AVATAR_BOTTOM_FILTER_TYPE
	{
		NONE              = 0,
		/// <summary>
		/// Avatar armor uses group 02 where equipment armor uses group 01, so UPPER_BODY_ARMOR is
		/// 170020700 here and 170010700 in the equipment filters.
		/// </summary>
		UPPER_BODY_ARMOR  = 170020700, // 上半身防具.
		LOWER_BODY_ARMOR  = 170020800, // 下半身防具.
		FULL_ARMOR        = 170020900, // 全身防具.
		ALL               = 170070100, // すべて.
	}

	public enum AVATAR_FILTER_TYPE
	{
		NONE              = 0,
		UPPER_BODY_ARMOR  = 170020700, // 上半身防具.
		LOWER_BODY_ARMOR  = 170020800, // 下半身防具.
		FULL_ARMOR        = 170020900, // 全身防具.
		ACCESSORY         = 170021000, // アクセサリー.
		ALL               = 170070100, // すべて.
	}

	public enum AVATAR_SORTING_TYPE
	{
		NONE             = 0,
		/// <summary>
		/// Sort values use the 1710xxyy keys. Group 01 is shared across sort enums, so NAME
		/// 171010400, UNIQUE_ID 171010500 and RARITY 171010700 mean the same in each.
		/// </summary>
		NAME = 171010400, // 名前.
		UNIQUE_ID = 171010500, // アイテムID.
		EQUIP_TYPE = 171030100, // アバター部位カテゴリ別.
	}

	public enum AVATAR_UPPER_FILTER_TYPE
	{
		NONE              = 0,
		UPPER_BODY_ARMOR  = 170020700, // 上半身防具.
		LOWER_BODY_ARMOR  = 170020800, // 下半身防具.
		FULL_ARMOR        = 170020900, // 全身防具.
		ALL               = 170070100, // すべて.
	}

	public enum EQUIPMENT_FILTER_TYPE
	{
		NONE              = 0,
		ONE_HANDED_SWORD  = 170010100, // 片手剣.
		ONE_HANDED_RAPIER = 170010200, // 片手細剣.
		ONE_HANDED_CLUB   = 170010300, // 片手棍.
		TWO_HANDED_AXE    = 170010400, // 両手斧.
		TWO_HANDED_SPEAR  = 170010500, // 両手槍.
		SHIELD            = 170010600, // 盾
		UPPER_BODY_ARMOR  = 170010700, // 上半身防具.
		LOWER_BODY_ARMOR  = 170010800, // 下半身防具.
		FULL_ARMOR        = 170010900, // 全身防具.
		ALL               = 170070100, // すべて.
	}

	public enum EQUIPMENT_SORTING_TYPE
	{
		NONE             = 0,
		/// <summary>
		/// UNIQUE_ID is listed before NAME but has the larger value. Code that depends on enum
		/// order must use the numeric value, not the line order.
		/// </summary>
		UNIQUE_ID     = 171010500, // アイテムID.
		NAME          = 171010400, // 名前.
		RARITY        = 171010700, // レアリティ.
		EQUIP_TYPE    = 171020100, // 武器などの種類別.
		REQUIRED_LEVEL= 171020200, // 装備に必要なレベル.
		ENHANCED_LEVEL= 171020300, // 武器強化レベル.
		ATK           = 171020400, // 攻撃力.
		DEF           = 171020500, // 防御力.
		HP            = 171020600, // ＨＰ.
		CRITICAL      = 171020700, // クリティカル.
	}

	public enum INVENTORY_FILTER_VALUE
	{
		/// <summary>
		/// Unlike the other filter enums, these values are sequential from 0, not text keys.
		/// SOUL_SKILL is 1 and CRITICAL_BONUS is 14.
		/// </summary>
		NONE = 0,
		SOUL_SKILL,        // ソウルスキル.
		SWITCH_SKILL,      // スイッチスキル.
		GUARD_SKILL,       // ガードスキル.
		ATTACK_BUFF_CARD,  // 攻撃バフカード.
		DEFENSE_BUFF_CARD, // 防御バフカード.
		OTHER_CARD,        // その他のカード.
		EQUIPMENT,         // 武器.
		ARMOR,             // 防具.
		ARTIFACT,          // アーティファクト.
		AVATAR,            // アバター.
		HP_BONUS,          // HPボーナス.
		ATTACK_BONUS,      // 攻撃ボーナス.
		DEFENCE_BONUS,     // 防御ボーナス.
		CRITICAL_BONUS,    // クリティカルボーナス.
	};

	public enum ITEM_FILTER_TYPE
	{
		NONE = 0,
		USEABLE_ITEM  = 170050100, // 使用可能アイテム.
		MATERIAL_ITEM = 170050200, // 素材アイテム.
		EVENT_ITEM    = 170050300, // イベントアイテム.
		TICKET        = 170050400, // チケット.
		ALL           = 170070100, // すべて.
	}

	public enum ITEM_SORTING_TYPE
	{
		NONE             = 0,
		NAME = 171010400, // 名前.
		UNIQUE_ID = 171010500, // アイテムID.
		RARITY = 171010700, // レアリティ.
		TYPE = 171050100, // アイテム種類別.
		SUB_TYPE = 171050200, // アイテムサブ種類別.
	}

	public enum PASSIVE_CARD_FILTER_TYPE
	{
		NONE      = 0,
		HP        = 170040700, // ＨＰ.
		ATTACK    = 170040800, // 攻撃.
		DEFENCE   = 170040900, // 防御.
		CRITICAL  = 170041000, // クリティカル.
		ALL = 170070100, // すべて.
	}

	/// <summary>
	/// ショップ・バッグ画面でのインベントリフィルタリングタイプ
	/// </summary>
	public enum SHOPBAG_FILTER_TYPE
	{
		NONE              = 0,
		/// <summary>
		/// The shop and bag filter uses group 06 and skips 0300 and 0500, so WEAPON 170060100 is
		/// followed by ARMOR 170060200 and then AVATAR_ARMOR 170060400.
		/// </summary>
		WEAPON           = 170060100, // 武器.
		ARMOR            = 170060200, // 防具.
		AVATAR_ARMOR     = 170060400, // アバター防具.
		SKILL_RECORD     = 170060600, // スキル録.
		ITEM             = 170060700, // アイテム.
		ALL              = 170070100, // すべて.
	}

	/// <summary>
	/// ショップ・バッグ画面でのインベントリソーティングタイプ
	/// </summary>
	public enum SHOPBAG_SORTING_TYPE
	{
		NONE             = 0,
		NAME             = 171010400, // 名前.
		UNIQUE_ID        = 171010500, // IDNo.
		RARITY           = 171010700, // RARITY.
		TYPE             = 171060100, // 武器/防具/アバターアイテム/技録/アイテム  単位ソート.
		SUB_TYPE         = 171060200, // 武器/防具のサブタイプ単位でソート.
	}

	public enum SHORTCUT_TYPE
	{
		/// <summary>
		/// NONE is 0 and ITEM 1, so a shortcut slot left at its default value reads as NONE.
		/// </summary>
		NONE = 0,
		ITEM,        // アイテム.
	}

	public enum SOUL_FILTER_TYPE
	{
		NONE = 0,
		/// <summary>
		/// The soul filter joins the active-card group, 0100 to 0600, with the passive-card group,
		/// 0700 to 1000, and adds ACTIVE and PASSIVE for the whole groups.
		/// </summary>
		ONE_HANDED_SWORD  = 170040100, // 片手剣.
		ONE_HANDED_RAPIER = 170040200, // 片手細剣.
		ONE_HANDED_CLUB   = 170040300, // 片手棍.
		TWO_HANDED_AXE    = 170040400, // 両手斧.
		TWO_HANDED_SPEAR  = 170040500, // 両手槍.
		SHIELD            = 170040600, // 盾
		HP                = 170040700, // ＨＰ.
		ATTACK            = 170040800, // 攻撃.
		DEFENCE           = 170040900, // 防御.
		CRITICAL          = 170041000, // クリティカル.
		ACTIVE            = 170041100, // アクティブ.
		PASSIVE           = 170041200, // パッシブ.
		ALL               = 170070100, // すべて.
	}

	public enum SOUL_SORTING_TYPE
	{
		NONE             = 0,
		NAME = 171010400, // 名前.
		UNIQUE_ID = 171010500, // アイテムID.
		RARITY = 171010700, // レアリティ.
		EQUIP_TYPE = 171040100, // 技系統単位.
		GRADE_UP = 171040300, // 成長難易度単位.
		SP_COST = 171040400, // 技コスト単位.
	}

	public enum WEAPON_L_FILTER_TYPE
	{
		NONE              = 0,
		/// <summary>
		/// The left and right weapon filters share the same values, so a stored value means the
		/// same in either hand.
		/// </summary>
		ONE_HANDED_SWORD  = 170010100, // 片手剣.
		ONE_HANDED_RAPIER = 170010200, // 片手細剣.
		ONE_HANDED_CLUB   = 170010300, // 片手棍.
		TWO_HANDED_AXE    = 170010400, // 両手斧.
		TWO_HANDED_SPEAR  = 170010500, // 両手槍.
		SHIELD            = 170010600, // 盾
		ALL               = 170070100, // すべて.
	}

	public enum WEAPON_R_FILTER_TYPE
	{
		NONE              = 0,
		ONE_HANDED_SWORD  = 170010100, // 片手剣.
		ONE_HANDED_RAPIER = 170010200, // 片手細剣.
		ONE_HANDED_CLUB   = 170010300, // 片手棍.
		TWO_HANDED_AXE    = 170010400, // 両手斧.
		TWO_HANDED_SPEAR  = 170010500, // 両手槍.
		SHIELD            = 170010600, // 盾
		ALL               = 170070100, // すべて.
	}
}
