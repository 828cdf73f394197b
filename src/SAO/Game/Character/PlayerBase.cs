using UnityEngine;

namespace SAO.Game.Character
{
	/// <summary>
	/// A player character, with the target chosen for it when it has none of its own.
	/// </summary>
	public class PlayerBase : CharacterBase
	{
		public CharacterBase AssistTargetCharacter { get; set; }

		public override eCharacterType CharacterType
		{
			get { return eCharacterType.Player; }
		}

		/// <summary>
		/// The nearest other character within range that is alive, targetable and drawn (in full or
		/// at LOD); with mobOnly only mobs count. Null when there is none.
		/// </summary>
		public CharacterBase GetTargetableNearCharacter(float range, bool mobOnly)
		{
			CharacterBase nearest = null;
			float nearestDistance = range;
			foreach (var character in CharacterManager.Characters)
			{
				if (character == this || character.GetDead() || !character.TargetCursor.Targetable
					|| (!character.Model.CurrentDraw && !character.Model.CurrentDrawLod)
					|| (mobOnly && character.CharacterType != eCharacterType.Mob))
				{
					continue;
				}
				float distance = Vector3.Distance(transform.position, character.transform.position);
				if (distance <= nearestDistance)
				{
					nearest = character;
					nearestDistance = distance;
				}
			}
			return nearest;
		}
	}
}
