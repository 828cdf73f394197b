using System.Collections.Generic;
using SAO.Network.Packet;

namespace Quest
{
	/// <summary>
	/// QuestControllerで使用するパラメータの型です.
	/// </summary>
	public interface IQuestMatchParam
	{
		/// <summary>
		/// クエストのタイプ（メインまたはサブ）を取得設定します.
		/// </summary>
		QuestType QuestType{ get;set; }

		/// <summary>
		/// クエストのステータス（受注中または完了）を取得設定します.
		/// </summary>
		QuestClientStatus Status{ get; set; }

		/// <summary>
		/// 検索対象がクエストIDのリストである場合はこれを取得設定します.
		/// </summary>
		List<uint> QuestIds{ get; set; }

		/// <summary>
		/// 検索対象が単一のクエストである場合はこれを取得設定します.
		/// </summary>
		uint QuestId{ get; set; }
	}
}// Quest
