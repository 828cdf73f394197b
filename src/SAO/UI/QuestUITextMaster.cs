namespace SAO.UI
{
	/// <summary>
	/// The texts of the quest windows, from the text master under the names of eQuestUIText.
	/// </summary>
	public class QuestUITextMaster
	{
		public string Get(eQuestUIText text)
		{
			return DbHelperTextMaster.Instance.GetText(text.ToString());
		}
	}
}
