/*
 * Status icon bit flags that combine with OR. None is zero, and Invincible uses bit 15, 0x8000.
 */
using System;

namespace SAO.Game.Character
{
	// 状態アイコンID
	[System.Flags]
	public enum eCharacterCondition {
		None		= 0 ,
		Dead		= 0x00000001 ,
		Stan		= 0x00000002 ,
		Poison		= 0x00000004 ,
		SlowMove	= 0x00000008 ,	// 移動スピードデバフ
		SlowAttack	= 0x00000010 ,	// 通常攻撃に掛かるクールタイムデバフ

		Invincible	= 0x00008000 ,	// 無敵

	} ;

}//SAO.Game.Character
