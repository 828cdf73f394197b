/*
 * Detail window kinds: GENDER to BODY take 0 to 4, Max is 5, and NOEFFECT is 6.
 */
namespace SAO.CharacterCreate
{
	// ************************************************************ //
	// 各ディテールウィンドウの定義
	// ************************************************************ //
	public enum DetailWindowType
	{
		GENDER = 0,
		HAIR = 1,
		FACE,
		FACE_PAINT,
		BODY,
		Max,
		NOEFFECT
	};

}//CharacterCreate
