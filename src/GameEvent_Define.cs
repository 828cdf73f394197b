/// <summary>
/// ゲームのイベントの実行タイミング定義
/// </summary>
public enum eGameEventInvokeType
{
	/// <summary>
	/// The closed-shop events run 10 to 14, and each equals 9 plus its eGameEventNpcShopType value.
	/// For example, ITEM (1) gives NPC_SHOP_ITEM_CLOSED (10). PARLOR has no matching event.
	/// </summary>
	NONE = 0,		//（イベントを走らせる仕掛け間違っていますデバッグ用)
	ZONE_IN	,		// フィールドに入った.
	AREA_IN	,		// エリアに入った(未使用).
	TALK_START,		// 会話開始.
	DUNGEON_GATE,	// ダンジョンゲートを使用.
	AREA_CLEAR,		// モブ殲滅 エリア を達成 (エリア毎)
	DUNGEON_CLEAR,	// モブ殲滅ダンジョン (全クリ).
	ACTIVATE,		// アクティベートポイントを使用.
	SURVEY,			// 調査ポイントを使用.
	NPC_MENU_CLOSED,	//NPCメニューが閉じた
	NPC_SHOP_ITEM_CLOSED,	//冒険者ショップが閉じた
	NPC_SHOP_CARD_CLOSED,	//カード屋が閉じた
	NPC_SHOP_EQUIP_CLOSED,	//NPC防具屋が閉じた
	NPC_SHOP_MEDAL_CLOSED,	//NPC立ち技加工屋が閉じた
	NPC_SHOP_PRODUCT_CLOSED,//NPC加工屋が閉じた
};

public enum eGameEventNpcShopType
{
	/// <summary>
	/// NONE (0) is not a shop, which is why the shop values start at ITEM = 1.
	/// </summary>
	NONE = 0,	//指定しない
	ITEM		,	//冒険者ショップ
	CARD		,	//カード屋
	EQUIP		,	//装備屋
	MEDAL		,	//紋章屋
	PRODUCT		,	//加工屋
	PARLOR		,	//ご奉仕ショップ
}
