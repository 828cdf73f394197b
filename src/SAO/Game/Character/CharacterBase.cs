using UnityEngine;

namespace SAO.Game.Character
{
	/// <summary>
	/// Base of every character: its kind, its target, whether it is dead, targetable and drawn.
	/// </summary>
	public class CharacterBase : MonoBehaviour
	{
		public eCharacterType m_CharacterType = eCharacterType.Npc;
		public int m_Hp = 1;

		public virtual eCharacterType CharacterType
		{
			get { return m_CharacterType; }
		}

		public CharacterBase TargetCharacter { get; private set; }
		public TargetCursor TargetCursor { get; private set; }
		public CharacterModel Model { get; private set; }

		protected virtual void Awake()
		{
			TargetCursor = GetComponent<TargetCursor>();
			if (TargetCursor == null)
			{
				TargetCursor = gameObject.AddComponent<TargetCursor>();
			}
			Model = new CharacterModel(transform);
			CharacterManager.Characters.Add(this);
		}

		protected virtual void OnDestroy()
		{
			CharacterManager.Characters.Remove(this);
		}

		public bool GetDead()
		{
			return m_Hp <= 0;
		}

		/// <summary>Sets the target; with moveCursor the target cursor goes to it too.</summary>
		public void SetTarget(CharacterBase target, bool moveCursor)
		{
			TargetCharacter = target;
			if (moveCursor)
			{
				TargetCursorManager.SetTarget(target, eTargetMode.Select);
			}
		}
	}

	/// <summary>
	/// Whether a character's model is drawn: in full (its child "Model") or at LOD ("ModelLod").
	/// </summary>
	public class CharacterModel
	{
		private Transform root;

		public CharacterModel(Transform root)
		{
			this.root = root;
		}

		public bool CurrentDraw { get { return IsDrawn("Model"); } }
		public bool CurrentDrawLod { get { return IsDrawn("ModelLod"); } }

		private bool IsDrawn(string child)
		{
			var model = root.Find(child);
			return model != null && model.gameObject.activeInHierarchy;
		}
	}

	/// <summary>
	/// A character's target-cursor state: it can be targeted while this component is enabled.
	/// </summary>
	public class TargetCursor : MonoBehaviour
	{
		public bool Targetable { get { return isActiveAndEnabled; } }
	}

	/// <summary>A monster.</summary>
	public class Mob : CharacterBase
	{
		public override eCharacterType CharacterType
		{
			get { return eCharacterType.Mob; }
		}
	}
}
