using System;

namespace SAO.Game.Character
{
	/// <summary>
	/// 禁止行動タイプ
	/// </summary>
	[System.Flags]	// 複数指定を許可する
	public enum eDisableAction{
		/// <summary>
		/// None (0) allows every action. Restrictions combine, for example Move | Attack = 5.
		/// </summary>
		None		= 0,					// 全て可能
		Move		= 0x00000001,			// 移動禁止
		UseSkill	= 0x00000002,			// スキル発動禁止
		Attack		= 0x00000004,			// 攻撃禁止
		Guard		= 0x00000008,			// 防御禁止
		UseItem		= 0x00000010,			// アイテム使用禁止
	};
}//SAO.Game.Character
