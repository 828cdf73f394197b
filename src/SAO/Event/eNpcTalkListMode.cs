/*
 * Two talk-list modes: BY_SCRIPT is 0, the default, and BY_MASTER is 1.
 */
namespace SAO.Event
{
	public enum eNpcTalkListMode
	{
		BY_SCRIPT = 0,	//EventLua呼出し
		BY_MASTER,	//マスター処理呼出し
	}
}
