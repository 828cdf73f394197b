using System.Collections.Generic;
using UnityEngine;

namespace SAO.Game.Character
{
	/// <summary>
	/// The characters of the scene and the one the player controls; also the shared character
	/// parameters (CharacterValue).
	/// </summary>
	public class CharacterManager : Singleton<CharacterManager>
	{
		public static CharacterValue m_CharacterValue;

		/// <summary>Every live character, in the order they woke.</summary>
		public static readonly List<CharacterBase> Characters = new List<CharacterBase>();

		public CharacterBase ControlPlayerBase { get; set; }

		protected override void Awake()
		{
			base.Awake();
			m_CharacterValue = Resources.Load<CharacterValue>("object/CharacterValue");
		}
	}
}
