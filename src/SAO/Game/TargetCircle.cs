using SAO.Game.Character;
using UnityEngine;

namespace SAO.Game
{
	/// <summary>
	/// The target cursor: once initialised it is the cursor that TargetCursorManager moves, shown on
	/// the target recorded so far or hidden when there is none, and it follows its target every frame.
	/// </summary>
	public class TargetCircle : MonoBehaviour
	{
		public GameObject m_TargetCircle;

		public void Initialize()
		{
			TargetCursorManager.Cursor = this;
			TargetCursorManager.SetTarget(TargetCursorManager.Target, TargetCursorManager.Mode);
		}

		private void Update()
		{
			if (TargetCursorManager.Target != null)
			{
				transform.position = TargetCursorManager.Target.transform.position;
			}
		}
	}

	/// <summary>
	/// Keeps the circle model that mob cursors are made from.
	/// </summary>
	public static class MobTargetCircle
	{
		public static GameObject CircleModel { get; private set; }

		public static void Setup(GameObject circleModel)
		{
			CircleModel = circleModel;
		}
	}

	/// <summary>
	/// Puts the target cursor on a character in a target mode, or hides it.
	/// </summary>
	public static class TargetCursorManager
	{
		public static TargetCircle Cursor { get; set; }
		public static CharacterBase Target { get; private set; }
		public static eTargetMode Mode { get; private set; }

		public static void SetTarget(CharacterBase target, eTargetMode mode)
		{
			Target = target;
			Mode = mode;
			if (Cursor == null)
			{
				return;
			}
			Cursor.gameObject.SetActive(target != null);
			if (target != null)
			{
				Cursor.transform.position = target.transform.position;
			}
		}
	}
}
