using System;

namespace SAO.Game.Character {
	/// <summary>
	/// キャラクター種類定義.
	/// </summary>
	[System.Flags] 
	public enum eCharacterType{
		/// <summary>
		/// Players is Player | OtherPlayer (0x03), and MyCharacter is Player | Partner (0x05).
		/// </summary>
		None				= 0x00000000,

		// Character.
		Player				= 0x01, // 自プレイヤー
		OtherPlayer			= 0x02, // 他プレイヤー
		Players				= 0x03, // プレイヤー（自 + 他）
		Partner				= 0x04, // パートナー.
		MyCharacter			= 0x05, // 自分（プレイヤー + パートナー）.
		Mob					= 0x08, // モブモンスター
		Npc					= 0x10, // NPC.
		// Object.
		ActivatePoint		= 0x20, // 有効化（オブジェ接触型）.
		DungeonGate			= 0x40, // ダンジョンゲート.
		EventArea			= 0x80, // イベントエリア.
		SurveryOject		= 0x100,// 調査ポイント.
		TreasureChest		= 0x200,// 宝箱.
		ExtraNpc			= 0x400,// 追加NPC.

		/// <summary>
		/// Obj is 0x7F0. It includes Npc but not Mob or any player bit.
		/// </summary>
		Obj					= (Npc | DungeonGate | EventArea | SurveryOject | TreasureChest | ExtraNpc | ActivatePoint),
	};


}//SAO.Game.Character
