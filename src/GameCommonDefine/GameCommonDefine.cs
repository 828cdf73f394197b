using System;

namespace GameCommonDefine {
public enum ACTION_RESULT {
	/// <summary>
	/// NONE is 0, so a default value means no result yet.
	/// </summary>
	NONE = 0,	// 未定義

	SUCCESS,	// 成功

	FAILED,	// 失敗

	CLOSE,	// 閉じる

}
/// <summary>
/// There is no zero member, so 0 means neither flag is set. ISOPEN | ISRECOVERYMAP = 3.
/// </summary>
[Flags]
public enum AREA_FALG
{
	ISOPEN	= (1 << 0) ,	// 開放済

	ISRECOVERYMAP = (1 << 1) ,	// マップ復旧済

}
public enum ATTACK_EFFECT
{
	NONE = 0 ,	// なし

	FEAR ,	// 恐怖

	/// <summary>
	/// AA to DD hold the values 2 to 5 with no effect defined. Anything added after them starts at
	/// 6.
	/// </summary>
	AA ,	// 未定義

	BB ,	// 未定義

	CC ,	// 未定義

	DD ,	// 未定義

}
public enum BUFF_TYPE
{
	/// <summary>
	/// There is no NONE member, so a default value (0) is BUFF.
	/// </summary>
	BUFF,	// バフ

	DEBUFF,	// デバフ

	ABNORMAL_STATE,	// 状態異常

	NONCANCELABLE,	// 解除不可

}
public enum CARD_TYPE
{
	/// <summary>
	/// NONE is 0, so an unset card type reads as NONE rather than ACTIVE.
	/// </summary>
	NONE,	// 未定義

	ACTIVE,	// アクティブ

	PASSIVE,	// パッシブ

}
public enum DIALOG_RESULT
{
	NONE = 0,	// 未定義

	OK,	// OK

	CANCEL,	// キャンセル

	CLOSE,	// 閉じる

}
public enum ELEMENT
{
	/// <summary>
	/// FIRE to DARK run 1 to 6. The per-element entries in PowerUpList follow this same order.
	/// </summary>
	NONE = 0 ,	// 未定義

	FIRE	 ,	// 炎

	WATER	 ,	// 水

	WIND	 ,	// 風

	EARTH	 ,	// 地

	LIGHT	 ,	// 光

	DARK	 ,	// 闇

}
public enum ENHANCE_CONST_VALUE
{
	/// <summary>
	/// These are constants, not states, and are read by casting. The range 1 to 11 is inclusive, so
	/// it holds 11 values.
	/// </summary>
	ENHANCED_COUNT_MIN = 1 ,	// 強化失敗時のMIN値

	ENHANCED_COUNT_MAX = 11 ,	// 強化失敗時のMAX値

}
public enum INVENTORY_EQUIP_FLAG
{
	/// <summary>
	/// This enum is not marked [Flags], yet each member is its own bit, up to 1 &lt;&lt; 15
	/// (0x8000). For example, PLAYER | PARTNER_SLOT_1 = 0x5.
	/// </summary>
	NONE = (0) ,	// 何もなし

	PLAYER	 = (1 << 0) ,	// プレイヤー

	PARTNER	 = (1 << 1) ,	// パートナー

	// プレイヤー装備枠 start

	// MainPage1

	PARTNER_SLOT_1	 = (1 << 2) ,	// パートナー枠n名目

	PARTNER_SLOT_2	 = (1 << 3) ,	// パートナー枠n名目

	PARTNER_SLOT_3	 = (1 << 4) ,	// パートナー枠n名目

	PARTNER_SLOT_4	 = (1 << 5) ,	// パートナー枠n名目

	PLAYER_PAGE_1	 = (1 << 6) ,	// ページ1

	PLAYER_PAGE_1_SLOT_1	 = (1 << 7) ,	// スロットn目

	PLAYER_PAGE_1_SLOT_2	 = (1 << 8) ,	// スロットn目

	PLAYER_PAGE_1_SLOT_3	 = (1 << 9) ,	// スロットn目

	PLAYER_PAGE_1_SLOT_4	 = (1 << 10),	// スロットn目

	// イノベイト用 start

	PLAYER_PAGE_2	 = (1 << 11),	// ページ2

	PLAYER_PAGE_2_SLOT_1	 = (1 << 12),	// スロットn目

	PLAYER_PAGE_2_SLOT_2	 = (1 << 13),	// スロットn目

	PLAYER_PAGE_2_SLOT_3	 = (1 << 14),	// スロットn目

	PLAYER_PAGE_2_SLOT_4	 = (1 << 15),	// スロットn目

	// イノベイト用 end
}
public enum INVENTORY_TYPE {
	NONE = 0 ,	// 未定義

	EQUIPMENT	 ,	// 所持装備

	AVATAR	 ,	// 所持装備(アバター)

	CARD	 ,	// 所持カード

	ITEM	 ,	// 所持アイテム

	SHOPBAG	 ,	// ショップバック

	// 新装備システム

	WEAPONL	 ,	// 武器

	ARMORUPPER	 ,	// 上半身防具

	ACTIVESKILL	 ,	// アクティブスキルカード

	PASSIVESKILL	 ,	// パッシブスキルカード

	AVATARACCESSORY	 ,	// アバターアクセサリ

	AVATARBODY	 ,	// アバター上半身

	AVATARLEG	 ,	// アバター下半身

	WEAPONR	 ,	// 武器右

	ARMORLOWER	 ,	// 下半身防具

}
/// <summary>
/// Bits are listed from high to low: RHAND is 1 and ACCESSORY10 is 0x2000. All fourteen parts
/// together give 0x3FFF.
/// </summary>
[Flags]
public enum ITEM_PARTS
{
	ACCESSORY10 = (1 << 13),	// アクセサリ10の装備部位

	ACCESSORY9 = (1 << 12),	// アクセサリ9の装備部位

	ACCESSORY8 = (1 << 11),	// アクセサリ8の装備部位

	ACCESSORY7 = (1 << 10),	// アクセサリ7の装備部位

	ACCESSORY6 = (1 << 9),	// アクセサリ6の装備部位

	ACCESSORY5 = (1 << 8),	// アクセサリ5の装備部位

	ACCESSORY4 = (1 << 7),	// アクセサリ4の装備部位

	ACCESSORY3 = (1 << 6),	// アクセサリ3の装備部位

	ACCESSORY2 = (1 << 5),	// アクセサリ2の装備部位

	ACCESSORY1 = (1 << 4),	// アクセサリ1の装備部位

	LEG = (1 << 3),	// 脚の装備部位

	BODY = (1 << 2),	// 胴体の装備部位

	LHAND = (1 << 1),	// 左手の装備部位

	RHAND = (1 << 0),	// 右手の装備部位

}
/// <summary>
/// Values are grouped by range: weapons 1 to 13, clothing 41 to 50, items 101 to 104, accessories
/// from 201. Gaps such as 206 and 210 stay unassigned.
/// </summary>
public enum ITEM_SUB_TYPE
{
	NONE = 0 ,	// なし

	ONE_HANDED_SWORD	 ,	// <武器>片手直剣

	ONE_HANDED_LONG_SWORD	 ,	// 片手細剣

	/// <summary>
	/// ONE_HANDED_RAPIER shares 2 with ONE_HANDED_LONG_SWORD. Counting resumes from 2, so SHIELD is
	/// 3. Enum.ToString on 2 may return either name.
	/// </summary>
	ONE_HANDED_RAPIER = 2 ,	// 片手細剣

	SHIELD	 ,	// 盾

	ONE_HANDED_CLUB	 ,	// 片手棍

	TWO_HANDED_AXE	 ,	// 両手斧

	TWO_HANDED_SPEAR	 ,	// 両手槍

	BOW	 ,	// 弓

	TWO_HANDED_SWORD	 ,	// 両手大剣

	ONE_HANDED_DAGGER ,	// 片手短剣

	ONE_HANDED_AXE ,	// 片手斧

	TWO_HANDED_CLUB ,	// 両手棍

	CLAW ,	// ガントレット

	KATANA ,	// カタナ

	TOPS = 41 ,	// 上半身

	BOTTOMS ,	// 下半身

	KIGURUMI = 50 ,	// 着ぐるみ

	USEABLE_ITEM = 101 ,	// 使用可能アイテム

	MATERIAL_ITEM ,	// 素材アイテム

	EVENT_ITEM ,	// イベントアイテム

	TICKET ,	// チケットアイテム

	ACCESSORY_HEAD = 201 ,	// 頭部アクセサリ

	ACCESSORY_HAT_FRONT ,	// 帽子(前)

	ACCESSORY_HAT_DIAGONAL_RIGHT ,	// 帽子(右端)

	ACCESSORY_HAT_FRONT_TOP ,	// 帽子(前)略式

	ACCESSORY_HAT_DEPTH = 205 ,	// 帽子(奥)

	ACCESSORY_WIG = 207 ,	// 頭部(ヅラ)

	ACCESSORY_HELM ,	// 頭部(兜)

	ACCESSORY_FULL_FACE ,	// 頭部(全面)

	ACCESSORY_FACE = 211 ,	// 顔

	ACCESSORY_MOUTH = 221 ,	// 口

	ACCESSORY_BODY = 231 ,	// 胴体

	ACCESSORY_BACK = 241 ,	// 背中

	ACCESSORY_WAIST = 251 ,	// 腰

	ACCESSORY_ARM = 261 ,	// 腕

	ACCESSORY_HAND = 271 ,	// 手

	ACCESSORY_LEG = 281 ,	// 脚

	ACCESSORY_FOOT = 291 ,	// 足

}
public enum ITEM_TYPE
{
	NONE = 0 ,	// なし

	ITEM ,	// アイテム

	EQ_R_H_WEAPON ,	// 装備右武器

	EQ_L_H_WEAPON ,	// 装備左武器

	EQ_UPPER_BODY ,	// 装備上半身

	EQ_LOWER_BODY ,	// 装備下半身

	/// <summary>
	/// Each avatar slot is its equipment counterpart plus 10. For example, EQ_R_H_WEAPON (2) maps
	/// to A_R_H_WEAPON (12), and EQ_LOWER_BODY (5) maps to A_LOWER_BODY (15).
	/// </summary>
	A_R_H_WEAPON = 12 ,	// アバター右武器

	A_L_H_WEAPON ,	// アバター左武器

	A_UPPER_BODY ,	// アバター上半身

	A_LOWER_BODY ,	// アバター下半身

	A_ACCESSORY ,	// アバターアクセサリ

	GACHA_TICKET ,	// ガチャチケット

	STAMP ,	// スタンプ

	EQUIP_ENHANCEMENT ,	// 装備品強化素材

	CARD_ENHANCEMENT ,	// カード強化素材

}
/// <summary>
/// There is no zero member, so 0 means no traits. For example, EVENT | BOSS = 0x30.
/// </summary>
[Flags]
public enum MOB_SALIENCY
{
	MOVE = (1 << 0) ,	// MOVE

	UNDERACTIVE = (1 << 1) ,	// アンダーアクティブ

	OVERACTIVE = (1 << 2) ,	// オーバーアクティブ

	NONMONOPOLY = (1 << 3) ,	// ノンモノポリー

	EVENT = (1 << 4) ,	// イベント

	BOSS = (1 << 5) ,	// ボス

	DEAD_PERFORMANCE = (1 << 6) ,	// 死亡演出の有無

}
public enum RARITY
{
	NONE = 0 ,	// 未定義

	RARE_1	 ,	// ★1

	RARE_2	 ,	// ★2

	RARE_3	 ,	// ★3

	RARE_4	 ,	// ★4

	RARE_5	 ,	// ★5

	/// <summary>
	/// MAX shares 5 with RARE_5, so it is an inclusive upper bound. Enum.ToString on 5 may return
	/// either name.
	/// </summary>
	MAX	 = 5,	// 最大値

}
public enum SEX
{
	NONE = 0 ,	// 未定義

	MALE = (1 << 0) ,	// 男

	FEMALE = (1 << 1) ,	// 女

	/// <summary>
	/// MALE_FEMALE is MALE | FEMALE (3), so a bit test against either sex matches it.
	/// </summary>
	MALE_FEMALE = ((1 << 0) | (1 << 1)) ,	// 男女

}
public enum SHAPE
{
	NONE = 0 ,	// 未定義

	SLASH	 ,	// 斬撃

	PIERCE	 ,	// 刺撃

	STRIKE	 ,	// 打撃

}
public enum SHOPBAG_TYPE
{
	NONE = 0,

	WEAPON,

	ARMOR,

	ARTIFACT,

	AVATAR,

	ITEM,

	COL,

	/// <summary>
	/// INGAME_CURRENCY is 7, following COL (6).
	/// </summary>
	INGAME_CURRENCY	  ,	// ゲーム内通貨

}
/// <summary>
/// Bits run from SELF (1) to FAMILIA (16). For example, SELF | PARTY = 3.
/// </summary>
[Flags]
public enum SKILL_SCOPE_POSITION
{
	FAMILIA      = (1<<4)	,	// ファミリア

	MONSTER      = (1<<3)	,	// モンスター

	OTHER_PEOPLE = (1<<2)	,	// 他人

	PARTY        = (1<<1)	,	// パーティメンバー

	SELF         = (1<<0)	,	// 自分

}
public enum USEABLE_ITEM_TYPE
{
	/// <summary>
	/// NONE is 0, so a default value means not usable.
	/// </summary>
	NONE,
	USEABLE
}
} // エンド ネームスペース定義
