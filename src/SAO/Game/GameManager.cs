using SAO.Game.Character;
using SAO.UI;

namespace SAO.Game
{
	/// <summary>
	/// Main game manager: the current field, the announcements, the camera and the target status
	/// display.
	/// </summary>
	public class GameManager : Singleton<GameManager>
	{
		public int m_fieldID;

		public AnnounceManager AnnounceManager { get; } = new AnnounceManager();

		public CameraManager CameraManager { get; } = new CameraManager();

		/// <summary>The mob whose status is shown, or null when none is.</summary>
		public Mob TargetStatusMob { get; private set; }

		public void SetTargetStatus(Mob mob, bool show)
		{
			TargetStatusMob = show ? mob : null;
		}
	}

	/// <summary>
	/// The game camera's control: the character it keeps looking at.
	/// </summary>
	public class CameraManager
	{
		public CharacterBase AutoLookTarget { get; private set; }

		public void SetAutoLookTarget(CharacterBase target)
		{
			AutoLookTarget = target;
		}

		public void ClearAutoLookTarget()
		{
			AutoLookTarget = null;
		}
	}
}
