/*
 * On Start, runs a coroutine that asks QuestManager for transferable activate points on floor 1.
 * It then asks for floor 1 zone 5 and narrows that list to points whose HierarchyId is 4. Results
 * are only held in locals.
 */
using SAO.Network.Packet;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using SAO.Event;
using SAO.Param;

namespace Quest
{
	/*
	 * クエストシステムに単体テストを実行する用
	 */
	public class QuestUnitTest : MonoBehaviour
	{
		// Use this for initialization
		void Start()
		{
			//	UniTest
			StartCoroutine(DoUnitTest());
		}

		System.Collections.IEnumerator DoUnitTest()
		{
			//	現在位置候補
			{
				int floorId = 1;
				var candAts = Singleton<QuestManager>.Instance.GetTransferableActivatePointList(floorId);

				foreach (var cand in candAts)
				{
					var cand_name = cand.Name;
				}
			}

			//	クエストターゲットの選択肢階層
			{
				//	現在地位置の階層
				int floorId = 1;
				int zoneId = 5;

				var list = Singleton<QuestManager>.Instance.GetTransferableActivatePointList(floorId, zoneId, false);

				//	クエストターゲットの選択肢階層と一致する転送ポイントのみを抽出
				int targetFloorId = 4;

				// Keeps only points whose HierarchyId equals the target floor, 4.
				var floorLocations = list.Where(x => x.HierarchyId == targetFloorId).ToList();
			}

			yield return null;
		}
	}
}
