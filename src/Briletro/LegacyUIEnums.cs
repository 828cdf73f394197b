namespace Briletro
{
/// <summary>
/// Receives the autorotation object whose canvas orientation changed.
/// </summary>
public delegate void LegacyUICanvasOrientationDidChangeNotificationCallback(
	LegacyUICanvasAutorotation sender
	);
public enum RectTransformAnchor: int{
	/// <summary>
	/// Horizontal alignments
	/// </summary>
	Left = 0x02,
	/// <summary>
	/// Center and Middle are both 0, so an anchor with no bits set is centred on both axes. A bit
	/// test for either of them is always true.
	/// </summary>
	Center = 0x00,
	Right = 0x04,
	/// <summary>
	/// Vertical alignments
	/// </summary>
	Top = 0x08,
	Middle = 0x00,
	Bottom = 0x10,
	/// <summary>
	/// Stretch alignments
	/// </summary>
	StretchWidth = 0x20,
	StretchHeight = 0x40,
};
}
