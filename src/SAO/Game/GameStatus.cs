namespace SAO.Game {
	/// <summary>
	/// ゲーム状態.
	/// </summary>
	public enum eGameStatus : int {
		/// <summary>
		/// States run in startup order from None (0) to ExitGame (12). Inserting a state renumbers
		/// every later one.
		/// </summary>
		None = 0 ,				// 何もなし.
		Init ,					// 初期化.
		Loading ,				// リクエスト処理(各情報の取得).
		Login ,					// 各情報の取得確認.
		WaitField ,				// ゲームスタートイベント用ワールド情報取得待ち.
		StartEvent ,			// ゲームスタートイベント用.
		Game ,					// ゲーム.
		ChangeField ,			// フィールド切替.
		RunScript ,				// イベントスクリプト実行.
		WaitChangeServer ,		// サーバ切替応答待ち.
		WaitError,				// エラー応答待ち.
		Reconnect,				// 再接続(切断検知出来ていない待ち後の遷移処理).
		ExitGame				// ゲーム終了.
	}

	/// <summary>
	/// ターゲットモード.
	/// </summary>
	public enum eTargetMode {
		/// <summary>未設定.</summary>
		NotSet = 0,
		/// <summary>キャンセル.</summary>
		None,
		/// <summary>範囲外.</summary>
		OutOfRange,
		/// <summary>範囲内.</summary>
		WithinRange,
		/// <summary>アクション範囲.</summary>
		ActionRange,
		/// <summary>対象選択.</summary>
		Select,
		/// <summary>対象を変身させる.</summary>
		Assist
	}
}
