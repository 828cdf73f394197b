using System;
using UnityEngine;

namespace SAO.Game.Character
{
	/// <summary>
	/// Character parameters kept as a settings asset (Resources "object/CharacterValue"): the colour
	/// palettes of the face paints.
	/// </summary>
	public class CharacterValue : ScriptableObject
	{
		[Serializable]
		public class FacePartsColorSet
		{
			public Color[] colors;
		}

		public FacePartsColorSet[] FacePartsColor;
	}
}
