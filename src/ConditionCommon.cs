/// <summary>
/// 条件チェック内容定義
/// </summary>
public enum eConditionType
{
	NONE = 0,							//無し
	CHECK_QUEST_STEP_EQUAL = 1,			//クエスト進行度が指定値と一致してる
	CHECK_QUEST_STEP_NOT_EQUAL = 2,		//クエスト進行度が指定値と一致してない
	CHECK_QUEST_CLEAR = 3,				//クエストが完了してる
	CHECK_QUEST_NOT_CLEAR = 4,			//クエストが完了してない
	CHECK_PERIOD = 7,					//指定した時期届いてる
	CHECK_PERIOD_NOT = 8,				//指定した時期届いてない
	CHECK_ACTIVATE = 9,					//指定のActivatePointが有効化されてる
	CHECK_NOT_ACTIVATE = 10,			//指定のActivatePointが有効化されてない
	CHECK_QUEST_STEP_CONDITION_CLEAR = 11,	//指定のクエストの指定の進行に条件を満たしている
	CHECK_QUEST_STEP_CONDITION_NOT_CLEAR = 12,//指定のクエストの指定の進行に条件を満たしていない
	CHECK_PARTY_JOIN = 13,				// パーティ加入しているか
	CHECK_PARTY_NOT_JOIN = 14,			// パーティ未加入か
	CHECK_QUEST_ACCEPTED = 15,			//クエストを受けている
	CHECK_QUEST_NOT_ACCEPTED = 16,		//クエストを受けていない
	CHECK_QUEST_STEP_GREATER_EQUAL = 17,//クエストステップが指定した値以上か
	CHECK_QUEST_STEP_LESS_EQUAL = 18,	//クエストステップが指定した値以下か
};

/// <summary>
/// 条件チェック内容定義
/// </summary>
public enum eConditionOperationType
{
	/// <summary>
	/// Only odd values (1, 3, 5) are used. Keep them fixed, because data refers to operations by
	/// number.
	/// </summary>
	NONE = 1,		//前回の条件チェックの結果で進む
	AND = 3,		//前回の条件チェック全ての結果で進む
	OR = 5,		//前回の条件チェック何れかの結果で進む
};
