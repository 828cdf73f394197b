using UnityEngine;

using SAO.Resource;
using SAO.Effect;
using SAO.Data;
using SAO.Game.Field;

namespace SAO.Game.Character {
	/// <summary>
	/// モーションタイプ.
	/// </summary>
	public enum eMotionType{
		/// <summary>
		/// None is 0, so a default motion is None rather than Idle.
		/// </summary>
		None,
		Idle,
		Run,
		Skill,
	};

	/// <summary>
	/// アクションタイプ.
	/// </summary>
	public enum eActionType{
		None,			// 設定なし
		Idle,			// 待機
		Dash,			// 走る
		Skill,			// 攻撃
		Emotion,		// 感情
		WeaponIn,		// 武器収納
		Wince,			// ひるみ
		Dead,			// 死亡
		Step,			// 回避
		Switch,			//	切り替え
		QuickChange,	// クイックチェンジ
		Menu,			//	メニュー.
		Event,			// イベント表現.
		/// <summary>
		/// Max (13) counts the actions before it. Reserved1 to Reserved5 take 14 to 18, above Max,
		/// so anything bounded by Max excludes them.
		/// </summary>
		Max,			// 個数
		Reserved1,		// 将来の使用用に用意しておく予約名
		Reserved2,
		Reserved3,
		Reserved4,
		Reserved5
	};

	/// <summary>
	/// 感情定義
	/// </summary>
	public enum eEmotion{
		Non		= 0, //	なし
		Bow			, // お辞儀
		Wavehand	, // 手を振る
		Rejoice		, // 踊る
		Cry			, // 泣く
		Handclap	, // 拍手
		Disappointed, //	がっかりする
		Cheering	, // 歓声を上げる
		Flester		, // おだてる
		Blushed		, // 赤面する
		Angry		, //	怒る
		/// <summary>
		/// Reserve1 to Reserve5 hold 11 to 15. Sit is therefore 16, and UseItem is 19.
		/// </summary>
		Reserve1	, // 予約01
		Reserve2	, // 予約02
		Reserve3	, // 予約03
		Reserve4	, // 予約04
		Reserve5	, // 予約05
		Sit			, // ふて寝2
		Reserve6	,
		Standup		,
		UseItem		,
	};

	/// <summary>
	/// エフェクト発動位置指定
	/// </summary>
	public enum eHandType{
		/// <summary>
		/// Right starts at 1, so a default value (0) matches no member. Both (3) equals Right |
		/// Left in value, although this enum is not marked [Flags].
		/// </summary>
		Right = 1,	//右手
		Left,		//左手
		Both,		//両手
	}

	/// <summary>
	/// 読み込みステータス
	/// </summary>
	public enum eLoadStatus{
		/// <summary>
		/// None is 0, so a default value means loading has not started.
		/// </summary>
		None = 0,	// 初期値
		DataLoading,	// データ取得中
		Loading,	// 読み込み中
		Finish,		// 終了
		Error,		// 読み込みエラー
	}

	/// <summary>
	/// カーソルの表示状態.
	/// </summary>
	public enum eCursorMode{
		/// <summary>非表示.</summary>
		None,
		/// <summary>選択状態の表示.</summary>
		Target,
		/// <summary>アクションタイプによる設定カーソルを表示.</summary>
		TargetAction,
		// 使用可能数.
		Max
	}

	/// <summary>
	/// ターゲットサークルのアクションモード.
	/// </summary>
	public enum eTargetActionMode{
		/// <summary>アクション範囲.</summary>
		ActionRange,
		/// <summary>モデルの名前判定による範囲.</summary>
		NameRange,
		/// <summary>モデルの法線判定による範囲.</summary>
		ModelRange,
		/// <summary>LOD(スタイリッシュボーンとエフェクトを消したモデル)の法線判定による範囲.</summary>
		LodRange,
		/// <summary>表示しない.</summary>
		NotDisplay,

		/// <summary>
		/// Max (5) equals the number of action modes before it.
		/// </summary>
		Max
	}

	/// <summary>
	/// ターゲットステータス.
	/// </summary>
	public enum eTargetStatus{
		/// <summary>なし.</summary>
		None,
		/// <summary>選択中.</summary>
		Selected,
		/// <summary>対象中.</summary>
		Targeted

	}
}//SAO.Game.Character

namespace SAO.Game.Field {
	/// <summary>
	/// エリア、マップ名UIの通知タイプ.
	/// </summary>
	public enum eMapGuideNameType {
		/// <summary>在住者用.</summary>
		MAP_IN,

		/// <summary>来訪者用.</summary>
		MAP_OUT
	}
}//SAO.Game.Field
