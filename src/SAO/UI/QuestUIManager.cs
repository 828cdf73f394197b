/*
 * Drives the quest UI windows: the NPC talk menu, the quest detail window with its map-move
 * confirm dialog, the quest list, and the quest-clear effect. Each window prefab is loaded through
 * DoLoadQuestUIAsset by eAssetType. It is then parented to a caller-given target or to the Main
 * canvas and stretched to its parent's anchors. A status property tracks each window from LOADING
 * to OPEN and back to IDLE. The close handlers destroy the window, clear the stored reference, and
 * report results as ints for scripts.
 */
using UnityEngine;
using System.Collections;
using SAO.UI.Parts;
using SAO.Param;
using SAO.Network.Packet;

namespace SAO.UI
{

	//===================================================================================
	// クエスト関連のUIをまとめて管理するクラス
	//===================================================================================
	public class QuestUIManager : Singleton<QuestUIManager>
	{
		//-----------------------------------------------------------------------------
		// クエスト関連のUIに使用するアセット名
		//-----------------------------------------------------------------------------
		public enum eAssetType
		{
			/// <summary>
			/// Order must match ASSET_NAMES, because DoLoadQuestUIAsset indexes that array with the
			/// enum value; QUEST_LIST (1) selects "quest_list".
			/// </summary>
			DETAIL,                // クエスト詳細
			QUEST_LIST,            // クエスト一覧（現在受領中）
			QUEST_LIST_POSSIBLE,   // クエスト一覧（受領可能）
			QUEST_LIST_BUTTON,     // クエスト一覧内ボタン（現在受領中、キャラクター）
			QUEST_LIST_BUTTON_NAVI,     // クエスト一覧内ボタン（現在受領中、ナビゲーター）
			QUEST_LIST_BUTTON_POSSIBLE,     // クエスト一覧内ボタン（受領可能）
			QUEST_LIST_BUTTON_GROUP_H,   // クエスト一覧内ボタン（グループ、横並び）
			QUEST_LIST_BUTTON_GROUP_V,   // クエスト一覧内ボタン（グループ、縦並び）
			QUEST_LIST_SEPARATOR,  // クエスト一覧内セパレータ
		};

		//---------------------------------------------------------------------
		// アセット名リスト
		//---------------------------------------------------------------------
		private readonly string[] ASSET_NAMES =
		{
			"quest_details",
			"quest_list",
			"quest_list_possible",
			"quest_list_button",
			"quest_list_button_navi",
			"quest_list_button_possible",
			"quest_list_button_group_h",
			"quest_list_button_group_v",
			"quest_list_separator",
		};

		//-------------------------------------------------------------------------
		// 情報
		//-------------------------------------------------------------------------
		NpcMenu NpcMenuInstance { get; set; }
		public eNpcMenuStatus NpcMenuStatus { get; private set; }		// NPCのメニュー表示フラグ
		public eNpcMenuResult LastNpcMenuResult { get; private set; }
		/// <summary>
		/// Integer form of the last NPC menu result, passed to OnCompleteCallback.
		/// </summary>
		public int LastNpcMenuResultForScript { get { return (int)LastNpcMenuResult; } }	// 上記のスクリプトから参照する場合

		/// <summary>
		/// Re-entry guard for DoShowQuestClear, true while the clear effect's Create coroutine
		/// runs.
		/// </summary>
		bool m_QuestClearRunning;
		QuestClear_UI m_QuestClear_UI;

		// Awake
		protected override void Awake()
		{
			base.Awake();

			// TextMaster is only created here, so it is null before Awake runs.
			TextMaster = new QuestUITextMaster();				// テキストマスター
			NpcMenuStatus = eNpcMenuStatus.IDLE;
			QuestDetailStatus = eQuestDetailStatus.IDLE;

			m_QuestClear_UI = gameObject.AddComponent<QuestClear_UI>();
		}

		// NPCのメニューを開いているかどうか
		public bool IsNpcMenuOpen()
		{
			// ResultAction sets CLOSE and then IDLE in the same call, so in practice this is true
			// only during LOADING or OPEN.
			return NpcMenuStatus != eNpcMenuStatus.IDLE;
		}

		//=========================================================================
		// NPCのメニュー表示
		//=========================================================================
		public void OpenNpcMenu( uint areaId, uint objId, System.Action<int> OnCompleteCallback, GameObject addTarget = null )
		{
			// If no talk list exists for this area and object, nothing opens and
			// OnCompleteCallback is never called.
			Event.NpcTalkListInfo talkList = Singleton<Event.EventManager>.Instance.GetNpcTalkListInfo( areaId, objId );

			if (talkList != null)
			{
				OpenNpcMenu(talkList, OnCompleteCallback, addTarget);
			}
		}
		public void OpenNpcMenu( Event.NpcTalkListInfo talkList, System.Action<int> OnCompleteCallback, GameObject addTarget = null )
		{
			StartCoroutine(DoOpenNpcMenu(talkList, OnCompleteCallback, addTarget));
		}

		/// <summary>
		/// The NPC menu reuses the QUEST_LIST prefab and adds an NpcMenu component to it at
		/// runtime.
		/// </summary>
		public IEnumerator DoOpenNpcMenu( Event.NpcTalkListInfo talkList, System.Action<int> OnCompleteCallback, GameObject addTarget = null )
		{
			NpcMenuStatus = eNpcMenuStatus.LOADING;

			// アセットを使用する
			GameObject ui = null;
			yield return this.DoLoadQuestUIAsset<GameObject>(QuestUIManager.eAssetType.QUEST_LIST, (obj) => ui = obj as GameObject);
			// A failed load returns the status to IDLE, so IsNpcMenuOpen reports false again and
			// no callback runs.
			if (ui == null)
			{
				NpcMenuStatus = eNpcMenuStatus.IDLE;
				yield break;
			}

			NpcMenu menu = ui.AddComponent<NpcMenu>();

			// Setup is awaited before parenting, so the menu is filled in before it joins a
			// canvas.
			yield return menu.Setup(talkList);

			if (addTarget != null)
			{
				ui.transform.SetParent(addTarget.transform);
			}
			else
			{
				UIManager.Instance.SetParentCanvas(UIManager.CanvasType.Main, ui, CanvasPriorty.NpcMenu, false, true);
			}

			RectTransform rect = ui.GetComponent<RectTransform>();
			// Zero anchored position and offsets make the rect's edges coincide with its anchors,
			// filling the parent area those anchors cover.
			rect.anchoredPosition = Vector2.zero;
			rect.offsetMax = Vector2.zero;
			rect.offsetMin = Vector2.zero;

			// Runs on every close path, including DoCloseNpcMenu. It records the result, removes
			// and destroys the menu object, resets the status to IDLE, and only then hands the int
			// result to the open-time callback.
			menu.ResultAction = (eNpcMenuResult result) =>
			{
				NpcMenuStatus = eNpcMenuStatus.CLOSE;
				LastNpcMenuResult = result;

				UIManager.Instance.RemoveFromCanvas(menu.gameObject);
				Destroy(menu.gameObject);

				NpcMenuStatus = eNpcMenuStatus.IDLE;

				if (OnCompleteCallback != null)
				{
					OnCompleteCallback(LastNpcMenuResultForScript);
				}
			};

			// The status reaches OPEN only when the menu's open callback fires; until then it
			// stays LOADING.
			menu.Open(() =>
			{
				NpcMenuStatus = eNpcMenuStatus.OPEN;
			});

			// Kept so DoCloseNpcMenu can find the menu to close.
			NpcMenuInstance = menu;
		}

		// NPCのメニューを閉じる
		public void CloseNpcMenu(System.Action<int> OnCompleteCallback)
		{
			StartCoroutine(DoCloseNpcMenu(OnCompleteCallback));
		}

		public IEnumerator DoCloseNpcMenu(System.Action<int> OnCompleteCallback)
		{
			NpcMenu menu = NpcMenuInstance;

			// With no menu stored, this returns at once and OnCompleteCallback is not called.
			if (menu == null)
			{
				yield break;
			}

			// ResultAction invokes the callback given to OpenNpcMenu first, then the callback
			// given here runs; both receive the int value of CANCEL_BY_SCRIPT.
			menu.Close(() =>
			{
				if (menu.ResultAction != null)
				{
					menu.ResultAction(eNpcMenuResult.CANCEL_BY_SCRIPT);
				}

				if (OnCompleteCallback != null)
				{
					OnCompleteCallback(LastNpcMenuResultForScript);
				}
			});

			// Yields a single frame and does not wait for the close to finish.
			yield return null;
		}


		//=========================================================================
		// クエスト・クリア
		//=========================================================================
		public bool IsQuestClearUINotActive()
		{
			// Inactive only when no clear effect is running and the QuestClear_UI object is not
			// valid.
			return !m_QuestClearRunning && ! m_QuestClear_UI.IsObjectValid();
		}
		public void ShowQuestClear( System.Action<bool> finishCallback )
		{
			StartCoroutine( DoShowQuestClear( finishCallback ) );
		}
		private IEnumerator DoShowQuestClear( System.Action<bool> finishCallback )
		{
			// A second call while the effect runs exits at once, and its finishCallback is never
			// called.
			if ( m_QuestClearRunning == true )
			{
				yield break;
			}

			if ( m_QuestClear_UI != null )
			{
				// 「吹き出し」演出を流す
				m_QuestClearRunning = true;
				// Waits for the whole Create coroutine; the second lambda starts the reward
				// display from QuestManager's result UI.
				yield return StartCoroutine( m_QuestClear_UI.Create( finishCallback, () => {
					StartCoroutine(Quest.QuestManager.Instance.m_QuestResult_UI.ShowReward());
				} ) );
				// Cleared only after Create finishes, so calls made during the effect are dropped.
				m_QuestClearRunning = false;
			}
		}


		//=====================================================================
		// クエスト　詳細
		//=====================================================================
		public eQuestDetailStatus QuestDetailStatus { get; private set; }		// クエスト詳細ウィンドウの状態
		public eQuestDetailResult QuestDetailResult { get; private set; }
		public QuestDetailWindow QuestDetailWindow { get; private set; }		// クエスト詳細ウィンドウへの参照
		/// <summary>
		/// Maps OK to 1 and LOOP to 2; every other result gives 0.
		/// </summary>
		public int QuestDetailResultForScript
		{
			get
			{
				if (QuestDetailResult == eQuestDetailResult.OK)
				{
					return 1;
				}
				else if (QuestDetailResult == eQuestDetailResult.LOOP)
				{
					return 2;
				}
				else
				{
					return 0;
				}
			}
		}

		// クエスト詳細の呼び出し
		public void OpenQuestDetail( uint questId, eQuestDetailWindowType type, System.Action<eQuestDetailResult> OnCompleteCallback, GameObject addTarget = null )
		{
			// Set before the coroutine starts, so the status reads LOADING from the moment this
			// call returns.
			QuestDetailStatus = eQuestDetailStatus.LOADING;
			StartCoroutine(DoQuestDetail(questId, type, OnCompleteCallback, addTarget));
		}

		private IEnumerator DoQuestDetail( uint questId, eQuestDetailWindowType type, System.Action<eQuestDetailResult> OnCompleteCallback, GameObject addTarget = null )
		{
			QuestDetailStatus = eQuestDetailStatus.LOADING;

			// アセットを使用する
			GameObject obj = null;
			yield return this.DoLoadQuestUIAsset<GameObject>( QuestUIManager.eAssetType.DETAIL, (res) => obj = res as GameObject );
			// A failed load returns the status to IDLE without calling OnCompleteCallback.
			if (obj == null)
			{
				QuestDetailStatus = eQuestDetailStatus.IDLE;
				yield break;
			}

			// The component comes from the prefab itself. If it is absent, nothing is shown and
			// the status stays LOADING.
			QuestDetailWindow ui = obj.GetComponent<QuestDetailWindow>();

			if (ui != null)
			{
				if (addTarget != null)
				{
					ui.gameObject.transform.parent = addTarget.transform;
				}
				else
				{
					UIManager.Instance.SetParentCanvas(UIManager.CanvasType.Main, ui.gameObject, CanvasPriorty.QuestDetail, false, true);
				}
				RectTransform rect = ui.GetComponent<RectTransform>();
				rect.anchoredPosition = Vector2.zero;
				rect.offsetMax = Vector2.zero;
				rect.offsetMin = Vector2.zero;

				// Published before Setup and Open, so DoQuestListClose can reach this window while
				// it is still opening.
				QuestDetailWindow = ui;

				ui.Setup(questId, type);

				ui.Open(() =>
				{
					QuestDetailStatus = eQuestDetailStatus.OPEN;

					// The close handler is attached only after the window has finished opening.
					ui.OnCloseWindowCallback = (eQuestDetailResult status) =>
					{
						QuestDetailResult = status;

						// マップ移動の質問を行うかどうか
						bool bDoMapMoveCheck = false;
						// An OK on a Character or Tower quest asks about moving on the map, so
						// OnCompleteCallback then fires from the confirm dialog instead of from
						// here.
						if (QuestDetailResult == eQuestDetailResult.OK)
						{
							Quest.QuestInfo questInfo = Quest.QuestManager.Instance.GetQuestInfo(questId);
							if (questInfo != null)
							{
								switch (questInfo.QuestType)
								{
									case QuestType.Character:
									case QuestType.Tower:
										bDoMapMoveCheck = true;
										break;
								}
							}
						}

						if (bDoMapMoveCheck)
						{
							OpenQuestDetailConfirm(questId, OnCompleteCallback);
						}
						else
						{
							if (OnCompleteCallback != null)
							{
								OnCompleteCallback(QuestDetailResult);
							}
						}

						// The window is destroyed right after the confirm dialog is requested; the
						// dialog outlives it and reports through its own callback.
						QuestDetailStatus = eQuestDetailStatus.CLOSED;

						UIManager.Instance.RemoveFromCanvas(ui.gameObject);
						Destroy(ui.gameObject);

						QuestDetailWindow = null;

						QuestDetailStatus = eQuestDetailStatus.IDLE;
					};
				});
			}
		}

		// クエストポップアップ後、マップに向かわせるかどうかの確認
		public void OpenQuestDetailConfirm(uint questId, System.Action<eQuestDetailResult> OnCompleteCallback)
		{
			// テキストマスター
			string text = NonMonoSingleton<TextMasterParamManager>.Instance.GetTextMaster(TextMasterEnum.System_Quest_MapMove_Check, false);

			// A dialog result of 1 becomes OK and any other value becomes LOOP. For example, 0
			// gives LOOP, which QuestDetailResultForScript reports as 2.
			DialogRequest request = new DialogRequest();
			request.type = DialogRequest.Type.AlertGood;		// OK、NG
			request.mainText = text;
			request.callback = (int result) =>
			{
				if (result == 1)
				{
					QuestDetailResult = eQuestDetailResult.OK;
				}
				else
				{
					QuestDetailResult = eQuestDetailResult.LOOP;
				}

				if (OnCompleteCallback != null)
				{
					OnCompleteCallback(QuestDetailResult);
				}
			};
			
			Singleton<DialogManager>.Instance.OpenDialog(request);
		}

		//=====================================================================
		// クエスト　一覧
		//=====================================================================
		public QuestListWindow QuestListWindow { get; private set; }		// クエスト一覧ウィンドウへの参照
		public eQuestListStatus QuestListStatus { get; private set; }		// クエスト一覧ウィンドウの状態
		/// <summary>
		/// NONE whenever no list window exists.
		/// </summary>
		public eQuestListMode QuestListMode { get { return (QuestListWindow == null) ? eQuestListMode.NONE : QuestListWindow.QuestListMode; } }	// クエスト一覧のモード
		/// <summary>
		/// Set only when the list goes under a caller's target. DoQuestListClose uses it to choose
		/// between forgetting the target and removing the window from the canvas.
		/// </summary>
		GameObject QuestListAddTarget { get; set; }			// 追加先の指定

		// リストを開いているかどうか
		public bool IsQuestListOpen()
		{
			// False only after the close handler has finished, or after a failed load.
			return QuestListStatus != eQuestListStatus.IDLE;
		}

		// クエスト一覧を開く
		public void OpenQuestList( eQuestListMode mode, System.Action OnOpen = null, System.Action OnClose = null, GameObject addTarget = null )
		{
			QuestListStatus = eQuestListStatus.LOADING;
			StartCoroutine(DoQuestListOpen(mode, OnOpen, OnClose, addTarget));
		}

		public IEnumerator DoQuestListOpen( eQuestListMode mode, System.Action OnOpen = null, System.Action OnClose = null, GameObject addTarget = null )
		{
			QuestListStatus = eQuestListStatus.LOADING;

			// アセットを使用する
			GameObject ui = null;

			QuestUIManager.eAssetType assetType = QuestUIManager.eAssetType.QUEST_LIST;
			// The POSSIBLE mode loads its own prefab; every other mode shares QUEST_LIST.
			if( mode == eQuestListMode.POSSIBLE )
			{
				// 受注可能の場合、アセットを変更する
				assetType = QuestUIManager.eAssetType.QUEST_LIST_POSSIBLE;
			}

			yield return this.DoLoadQuestUIAsset<GameObject>( assetType, (obj) => ui = obj as GameObject );

			if (ui == null)
			{
				QuestListStatus = eQuestListStatus.IDLE;
				yield break;
			}

			QuestListWindow menu = ui.AddComponent<QuestListWindow>();

			// QuestListWindow stays null until Setup completes, so a DoQuestListClose call during
			// loading does nothing.
			yield return menu.Setup(mode);

			QuestListWindow = menu;

			if (addTarget != null)
			{
				ui.transform.SetParent(addTarget.transform);

				QuestListAddTarget = addTarget;
			}
			else
			{
				UIManager.Instance.SetParentCanvas(UIManager.CanvasType.Main, ui, CanvasPriorty.QuestList, false, true);
			}

			RectTransform rect = ui.GetComponent<RectTransform>();
			rect.anchoredPosition = Vector2.zero;
			rect.offsetMax = Vector2.zero;
			rect.offsetMin = Vector2.zero;

			// CHARA_QUEST closes the list itself and calls OnClose once the close completes. Other
			// modes only call OnClose and leave the window open for the caller to close.
			menu.OnCloseAction = () =>
			{
				if (mode == eQuestListMode.CHARA_QUEST)
				{
					CloseQuestList(() =>
					{
						if (OnClose != null)
						{
							OnClose();
						}
					});
				}
				else
				{
					if (OnClose != null)
					{
						OnClose();
					}
				}
			};

			// ウィンドウが開いた直後は無効に設定する。
			Input.RectTransformRaycast raycastScript = ui.GetComponent<Input.RectTransformRaycast>();
			if (raycastScript != null)
			{
				raycastScript.enabled = false;
			}

			// The status becomes OPEN and OnOpen runs only when the window's open callback fires.
			menu.Open(() =>
			{
				QuestListStatus = eQuestListStatus.OPEN;

				if (OnOpen != null)
				{
					OnOpen();
				}
			}
			);
		}

		// クエスト一覧を閉じる
		public void CloseQuestList( System.Action OnClose = null)
		{
			StartCoroutine(DoQuestListClose(OnClose));
		}

		public IEnumerator DoQuestListClose( System.Action OnClose = null)
		{
			// With no list window, this returns at once and OnClose is not called.
			if (QuestListWindow == null)
			{
				yield break;
			}

			// 起動元で戻るボタンの設定にキャンセルを設定するとウインドウを閉じた時点で
			// QuestDetailWindowがnullになりので以下のチェックを行う
			if (QuestDetailWindow != null)
			{
				// A detail window still open over the list is cancelled before the list closes.
				QuestDetailWindow.CancelClose();
			}

			// OnClose runs while QuestListWindow still refers to the window; the object is
			// destroyed and the reference cleared afterwards.
			QuestListWindow.Close(() =>
			{
				QuestListStatus = eQuestListStatus.CLOSE;

				if (OnClose != null)
				{
					OnClose();
				}

				// A list placed under a caller's target was never added to the canvas, so only the
				// stored target is forgotten.
				if (QuestListAddTarget != null)
				{
					QuestListAddTarget = null;
				}
				else
				{
					UIManager.Instance.RemoveFromCanvas(QuestListWindow.gameObject);
				}
				Destroy(QuestListWindow.gameObject);

				QuestListWindow = null;

				QuestListStatus = eQuestListStatus.IDLE;
			});


			// Callers that yield on this coroutine resume only after the close handler has reset
			// the status to IDLE.
			yield return new WaitUntil(()=> QuestListStatus == eQuestListStatus.IDLE);
		}

		//----------------------------------------------------------------------
		// テキストマスター
		//----------------------------------------------------------------------
		public QuestUITextMaster TextMaster { get; private set; }


		//----------------------------------------------------------------------------
		// クエストUIアセットの読み込み
		//----------------------------------------------------------------------------
		public void LoadQuestUIAsset<T>(QuestUIManager.eAssetType type, System.Action<UnityEngine.Object> OnCompleteCallback, bool bInstantiate=true) where T : UnityEngine.Object
		{
			// Starts the load without waiting; the result arrives only through OnCompleteCallback.
			StartCoroutine(DoLoadQuestUIAsset<T>(type, OnCompleteCallback, bInstantiate));
		}
		public IEnumerator DoLoadQuestUIAsset<T>(QuestUIManager.eAssetType type, System.Action<UnityEngine.Object> OnCompleteCallback, bool bInstantiate = true) where T : UnityEngine.Object
		{
			// Indexes ASSET_NAMES by the enum value, so the two lists must stay in the same order.
			string fileName = ASSET_NAMES[ (int)type ];

			yield return StartCoroutine(UIManager.Instance.LoadAsset("ui/main/prefabs/quest", fileName, (obj) =>
			{
				// When the load yields null, or no callback is given, nothing is called. The Do*
				// openers then still hold null and treat the load as failed.
				if (obj != null && OnCompleteCallback != null)
				{
					// GameObject requests receive the loaded object itself. Any other T receives
					// that type's component from it, which GetComponent returns as null when the
					// component is absent.
					if (typeof(T) == typeof(GameObject))
					{
						OnCompleteCallback(obj);
					}
					else
					{
						OnCompleteCallback(obj.GetComponent<T>());
					}
					
				}
			}, bInstantiate));

		}
	}
}
