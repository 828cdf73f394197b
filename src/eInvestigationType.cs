public enum eInvestigationType
{
	/// <summary>
	/// NONE is 0, so a default value means no investigation type.
	/// </summary>
	NONE	= 0	,	//	タイプ無し
	QUESTBOARD	,	//	クエストボード
}
