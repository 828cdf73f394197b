/// <summary>
/// フェードモード定義
/// </summary>
public enum eFadeMode
{
	Normal = 0,	// 通常モード:指定範囲ポリゴン画像表示
	/// <summary>
	/// FadeIn is 1 and FadeOut is 2 by implicit numbering.
	/// </summary>
	FadeIn,		// 画面中央からポリゴン画像のα値を 0→255 変化
	FadeOut,	// 画面中央からポリゴン画像のα値を 255→0 変化
};
