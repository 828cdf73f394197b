namespace SAO.Game.Character {
	//-------------------------------------------------------
	/// <summary>
	/// アニメーションイベントコマンド
	/// </summary>
	public enum AnimationEventCommand{
		/// <summary>
		/// There is no none member, so a default value (0) is Execute.
		/// </summary>
		Execute,			// 実行
		PointEffect,		// ポイントエフェクト
		PointEffectFixed,	// 固定エフェクト
		PointMove,			// 移動
		PointSound,			// 音
		PointCreateObject,	// オブジェクト生成
		PointChildSkill,	// 子スキルの発動
		CameraShake,		// 振動
		PointCollision,		// 衝突判定
		PointDrawRange,		// 描画範囲
		PointDrawGather,	// 追加描画範囲
		PointChainSkill,	// 連携スキルコマンド 
		Frame,				// アニメーションフレーム停止
		RadialBlur,			// 放射ブラー
		BoneHidden,			// ボーン非表示
		BoneMove,			// ボーン移動
		BlinkStart,			// ブリンク移動開始
		BlinkEnd,			// ブリンク移動終了
		Emit,				// エフェクト再生
	};

	/// <summary>
	/// アニメーションイベントコマンドの詳細
	/// </summary>
	public enum AnimationEventCommandDetail
	{
		/// <summary>
		/// Each ENABLE is directly followed by its DISABLE. MODE_CHANGE is the last value (15).
		/// </summary>
		NONE = 0,							// なし
		MOTION_END,							// モーション終了
		MOTION_FRAME_ZERO,					// モーションフレーム0
		INPUT_OFF_DETECT_ENABLE,			// スキルの入力切り替え開始
		INPUT_OFF_DETECT_DISABLE,			// スキルの入力切り替え終了
		INPUT_DETECT_ENABLE,				// スキルの入力受付開始
		INPUT_DETECT_DISABLE,				// スキルの入力受付終了
		CANCEL_ENABLE,						// モーションキャンセル可能(入力キャンセルも同じ)
		CANCEL_DISABLE,						// モーションキャンセル不可能
		CHECK_SKILL_END,					// 連続コンボ可能指定がなかったら何もせずIDLE状態にする
		TO_IDLE,							// 強制的にIDLE状態にする
		TO_IDLE_WITH_DELAY,					// ディレイ付IDLE状態に移行
		SKILL,								// スキル
		SKILL_WITH_DELAY,					// ディレイ付スキル
		SWITCH_CANCEL_ENABLE,				// 武器切替キャンセル可能
		MODE_CHANGE							// 変身コマンド.
	};

}//SAO.Game.Character
