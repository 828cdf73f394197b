/// <summary>
/// キャラクターの表示位置定義
/// </summary>
public enum eDispPos
{
	/// <summary>
	/// None is -1, so One_Center is 0. The layout for n characters then starts at n(n-1)/2: one
	/// starts at 0, two at 1 (Two_Left), three at 3 (Three_Left).
	/// </summary>
	None      = -1,
	One_Center,	// １名登場時の中央
	Two_Left,	// ２名登場時の左側
	Two_Right,	// ２名登場時の右側	
	Three_Left,	// ３名登場時の左側
	Three_Center,	// ３名登場時の中央
	Three_Right,	// ３名登場時の右側	
};

/// <summary>
/// キャラクターの表示モード定義
/// </summary>
public enum eMoveMode
{
	/// <summary>
	/// Normal is 0, so a default value picks the entry side as noted rather than Center.
	/// </summary>
	Normal  = 0,	// 通常モード(RightS or LeftS)
	RightS,		//右から登場
	LeftS,		//左から登場
	RightE,		//右から退場
	LeftE,		//左から退場
	Center,		//定位置にセットするのみ
};

/// <summary>
/// スライドモード定義
/// </summary>
public enum eSlideType
{
	None = 0,		//なし
	Stay,		//指定位置で停止
	NoFade,		//指定位置で停止(フェードイン/フェードアウトしない)
	FromLeft,	//左からスライド
	FromRight,	//右からスライド
	FromLower,	//下からスライド
	ToLeft,		//左へスライドアウト
	ToRight,		//右へスライドアウト
	ToLower,		//下へスライドアウト
	/// <summary>
	/// Max is 9, one past ToLower (8). None counts in that total.
	/// </summary>
	Max,			//最大エフェクト数
};
