using UnityEngine;

namespace SAO.UI.Input
{
	/// <summary>
	/// Lets touches on its view's rectangle through to the view while enabled.
	/// </summary>
	public class RectTransformRaycast : MonoBehaviour
	{
	}

	/// <summary>Event data of an InputEventHandler.</summary>
	public class InputEventArgs : System.EventArgs
	{
	}
}
