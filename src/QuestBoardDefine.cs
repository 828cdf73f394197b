public enum eRewardType
{
	/// <summary>
	/// NONE is 0, so a default reward type means unset.
	/// </summary>
	NONE = 0,				//	未設定
	ITEM		,			//	アイテム
	CARD ,					//	カード
	COL ,					//	コル
	COIN ,					//	コイン
	GACHA_TICKET ,			//	ガチャ券
	EXP ,					//	経験値
}

public enum eRewardSecretType
{
	/// <summary>
	/// NONE is 0, so an unset reward is neither public nor secret.
	/// </summary>
	NONE = 0,				//	未設定
	PUBLIC		,			//	公開
	SECRET ,				//	非公開
}
