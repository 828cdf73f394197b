/*
 * Each frame chooses the character the target cursor follows. This is the player's explicit target
 * while it is alive, targetable and drawn; otherwise, with auto-targeting enabled, the nearest
 * targetable character as an assist target; otherwise none. An explicit Mob target also becomes
 * the camera's auto-look target and the shown target status, and any other outcome clears both.
 * Load starts a coroutine that fetches the circle model asset once and attaches a TargetCircle
 * cursor under this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SAO.Game.Character;
using SAO.Common;

namespace SAO.Game
{
	/// <summary>
	/// ターゲットカーソル マネージャー
	/// </summary>
	public class TargetManager : MonoBehaviour
	{
		// モデル
		private GameObject m_CircleModel;

		// カーソル
		private TargetCircle m_TargetCircle;

		private eTargetMode m_TargetMode = eTargetMode.None;
		private CharacterBase m_TargetCharacter = null;

		/// <summary>
		/// ターゲットモード (読み取り専用)
		/// </summary>
		public eTargetMode TargetMode
		{
			get { return m_TargetMode; }
		}

		/// <summary>
		/// ターゲットキャラ (読み取り専用)
		/// </summary>
		public CharacterBase TargetCharacter
		{
			get { return m_TargetCharacter; }
		}

		/// <summary>
		/// モデルのロード
		/// </summary>
		public void Load()
		{
			StartCoroutine(LoadModel());
		}

		/// <summary>
		/// ターゲットカーソルを作成
		/// </summary>
		private TargetCircle CreateCursor()
		{
			// Uses the loaded model itself rather than a new instance, renaming it and parenting
			// it to this object.
			GameObject target_cursor = m_CircleModel;
			target_cursor.name = "MainCursor";
			target_cursor.transform.SetParent(this.transform, false);

			// Looks for the component on this manager's GameObject. Only when none is there is one
			// added to the model and initialized.
			TargetCircle cursor = this.gameObject.GetComponent<TargetCircle>();
			if (cursor == null)
			{
				cursor = target_cursor.AddComponent<TargetCircle>();
				cursor.Initialize();
			}

			return cursor;
		}

		/// <summary>
		/// モデルのロード
		/// </summary>
		private IEnumerator LoadModel()
		{
			// When the model is already loaded there is nothing to do, so repeated Load calls do
			// not fetch the asset again.
			if (m_CircleModel)
			{
				yield break;
			}

			// アセットのロード
			string circle_path = "object/obj_009/obj_009_01";
			string circle_name = "obj_009_01";

			GameObject circleobj = null;

			// The callback stores and renames the loaded object; circleobj stays null if it never
			// runs.
			yield return ResourceManager.Instance.GetObject<GameObject>(circle_path,
				circle_name,
				(GameObject res) =>
				{
					circleobj = res;
					circleobj.name = "TargetCircle";
				});

			if (circleobj)
			{
				// モデル
				m_CircleModel = GameObject.Instantiate(circleobj);
				// Setup receives the loaded source object, not the instance stored in
				// m_CircleModel.
				MobTargetCircle.Setup(circleobj);

				// カーソル
				m_TargetCircle = CreateCursor();
				TargetCircle cursor = m_CircleModel.GetComponent<TargetCircle>();
				if (cursor == null)
				{
					cursor = m_CircleModel.AddComponent<TargetCircle>();
					cursor.Initialize();
				}

				m_TargetCircle.transform.SetParent(this.gameObject.transform);
				m_CircleModel.transform.SetParent(this.gameObject.transform, false);
				m_CircleModel.transform.localScale = Vector3.one;
				// モデルの読み込み完了を通知して自分を登録
				if (m_CircleModel)
				{
					m_CircleModel.transform.SetParent(this.gameObject.transform);
					m_TargetCircle.m_TargetCircle = m_CircleModel;
				}
			}

			// The bundle is released whether or not loading produced an object.
			ResourceManager.Instance.RemoveAssetBundle(circle_name);
		}

		/// <summary>
		/// 更新関数
		/// </summary>
		public void Update()
		{
			GetTarget();
		}

		/// <summary>
		/// ターゲットを取得
		/// </summary>
		public void GetTarget()
		{
			CharacterBase player = CharacterManager.Instance.ControlPlayerBase;

			if (player == null)
			{
				return;
			}

			CharacterBase new_target_character = player.TargetCharacter;

			// An explicit target is dropped, and also cleared on the player, when it is dead, not
			// targetable, or drawn neither normally nor at LOD.
			if (new_target_character && (new_target_character.GetDead() == true || new_target_character.TargetCursor.Targetable == false
				|| (!new_target_character.Model.CurrentDraw && !new_target_character.Model.CurrentDrawLod)))
			{
				new_target_character = null;
				player.SetTarget(null, false);
			}

			if (new_target_character != null)
			{
				m_TargetMode = eTargetMode.Select;
				m_TargetCharacter = new_target_character;

				// モブならアグロ対象にする
				if (m_TargetCharacter.CharacterType == eCharacterType.Mob)
				{
					GameManager.Instance.CameraManager.SetAutoLookTarget(m_TargetCharacter);
					GameManager.Instance.SetTargetStatus(m_TargetCharacter as Mob, true);
				}
				else
				{
					GameManager.Instance.CameraManager.ClearAutoLookTarget();
					GameManager.Instance.SetTargetStatus(null, false);
				}

				return;
			}

			GameManager.Instance.CameraManager.ClearAutoLookTarget();
			GameManager.Instance.SetTargetStatus(null, false);

			PlayerBase self = player as PlayerBase;

			//	自動ターゲット
			if (self != null && CommonSettings.AutoTarget)
			{
				CharacterBase prev_ast_character = self.AssistTargetCharacter;

				CharacterBase ast_character = self.GetTargetableNearCharacter(float.MaxValue, true);

				if (ast_character != null)
				{
					self.AssistTargetCharacter = ast_character;

					m_TargetCharacter = ast_character;
					m_TargetMode = eTargetMode.Assist;

					// The cursor manager is told only when the assist target changes, not on every
					// frame.
					if (prev_ast_character != ast_character)
					{
						TargetCursorManager.SetTarget(ast_character, eTargetMode.Assist);
					}
					return;
				}
				else if (prev_ast_character != null)
				{
					// When there is no candidate now but there was one before, the assist cursor
					// is cleared once.
					TargetCursorManager.SetTarget(null, eTargetMode.Assist);
				}
				self.AssistTargetCharacter = null;
			}

			// Reached when there is no explicit target and auto-targeting is off or found nothing.
			m_TargetMode = eTargetMode.None;
			m_TargetCharacter = null;
		}
	}
}
