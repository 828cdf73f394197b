using UnityEngine;

namespace Briletro
{
	/// <summary>Turns a legacy UI canvas with the screen; the sender of orientation notifications.</summary>
	public class LegacyUICanvasAutorotation : MonoBehaviour
	{
	}
}
