namespace Quest
{
	/* --------クエストモジュールの　コントロールステータス定数--------*/
	public enum eQuestControlStatus
	{
		/// <summary>
		/// None (0) means no accept, update or destruction is in progress.
		/// </summary>
		None = 0,
		Accepting,		// クエスト受諾中
		Updating,		// クエスト更新中
		Destructing,	// クエスト破棄中
	};

	/* --------クエストモジュールのログレベル定数--------*/
	public enum eLogLevel
	{
		/// <summary>
		/// Levels rise from None (0) to System (3).
		/// </summary>
		None = 0,		// ログ出力なし
		Error,			// エラー
		Info,			// 情報
		System			// システムログ
	};

	// -----------クエスト内部で用いるアクションの内容-----------
	public enum eQuestEvalFunc
	{
		/// <summary>
		/// The operators run LESS (1) to GREATER (6), and NOTEQUAL (4) sits between EQUAL and
		/// GEQUAL. NONE (0) selects no comparison.
		/// </summary>
		NONE = 0,		// 指定無し
		LESS,			// <
		LEQUAL,			// <=
		EQUAL,			// =
		NOTEQUAL,		// !=
		GEQUAL,			// >=
		GREATER			// >
	};


	// --------メッセージサーバからのメッセージ定数--------
	public enum eQuestSysMsg
	{
		/// <summary>
		/// REWARD_EXP is 0, so a default value reads as an experience reward.
		/// </summary>
		REWARD_EXP = 0,			// 経験値を獲得した
		REWARD_COL,				// コルを入手した
		REWARD_ITEM,			// アイテムを入手した
		REWARD_ITEMS,			// アイテムを入手した（複数）
		REWARD_TO_PRESENT_BOX,	// アイテムをプレゼントボックスに送った
		QUEST_START,			// クエストが開始された
		QUEST_CLEAR,			// クエストがクリアした
		QUEST_EXPIRED,			// クエストが期限切れ
		QUEST_DAILY_UPDATE,		// デイリークエストが更新した
		QUEST_WEEKLY_UPDATE,	// ウィークリークエストが更新した
		QUEST_MAIN_END,			// ストーリークエストが終了した
		QUEST_DROP_ITEM,		// クエストアイテムを入手した
	};

	// --------クエストの稼動モード定数--------
	public enum eQuestRunMode
	{
		None = 0,
		/// <summary>
		/// Server and Local are explicitly 1 and 2. None stays 0.
		/// </summary>
		Server = 1,	// サーバーで稼動
		Local = 2,	// ローカルで稼動
	};
}// Quest
