public enum eOBJECT_TYPE
{
	NONE				= 0 ,

	NPC					,			// NPC
	MOB					,			// モブ
	TREASURE_CHEST		,			// 宝箱
	SURVEY_OBJECT		,			// 調査オブジェクト
	ACTIVATE_OBJECT		,			// 有効化オブジェクト
	DUNGEON_GATE		,			// ダンジョンゲート
	DO_NOT_ENTER ,					// 進入禁止オブジェクト

	/// <summary>
	/// Value 8 is unused. GUIDE_PLATE (990) and PLAYER (991) sit far above the other object types.
	/// </summary>
	EVENT_AREA					= 9 ,	// イベントエリア
	GUIDE_PLATE					=990 ,	// ガイドプレート

	PLAYER				= 991 ,	//	プレイヤー
};
