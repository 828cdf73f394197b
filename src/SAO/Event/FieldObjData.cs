using SAO.Event;

namespace SAO.Event
{
	/// <summary> FieldObjectクラスの派生クラスにあたる物を、ここ記載
	/// </summary>
	public enum eFieldObjType
	{
		/// <summary>
		/// These numbers differ from eOBJECT_TYPE (EVENT_AREA is 8 here and 9 there), so the two
		/// enums cannot be cast into each other.
		/// </summary>
		NONE	= 0,

		NPC	,	///< Npc		= FieldNpc

		MOB	,	///< Mob		= FieldMob

		ITEM_BOX	,	///< ItemBox	= FieldItemBox

		INTARACT_OBJ	,	///< 干渉オブジェ = FieldActivatePoint, GuidePlate

		ACTIVATE_OBJ	,	///< アクティベートポイント

		DUNGEION	,	///< ダンジョンゲート

		DO_NOT_ENTER	,	///< ノーエン

		EVENT_AREA	,	///< イベントエリア
	};

	public enum eNPC_MODEL_TYPE
	{
		/// <summary>
		/// NONE is 0, so an unset model type is neither PLAYER nor UNIQUE.
		/// </summary>
		NONE = 0,

		PLAYER	,	///< プレイヤーNPC(新規キャラ作成で使用しているモデル)

		UNIQUE	,	///< ユニークモデル
	};

}//SAO.Event
