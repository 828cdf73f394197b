using UnityEngine;


using SAO.Game.Cursor;
using SAO.Resource;

namespace SAO.Game.Character {
	/// <summary>
	/// 速度デバフ種類
	/// </summary>
	public enum eSpeedDebuff {
		/// <summary>
		/// Values are explicit and not derived from order, so they must stay as written.
		/// </summary>
		Motion	= 76,	// モーション速度
		Move	= 79,	// 移動速度
	}
}//SAO.Game.Character
