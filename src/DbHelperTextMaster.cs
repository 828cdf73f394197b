using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Localised texts by key.
/// </summary>
public class DbHelperTextMaster : DbHelper<DbHelperTextMaster>
{
    private Dictionary<string, string> texts;

    public DbHelperTextMaster()
    {
        texts = GetMasterAll<MTextMaster>(SAOC_DB.gamemaster).ToDictionary(x => x.text_key, x => x.text);
    }

    /// <summary>Null for an unknown key.</summary>
    public string GetText(string key)
    {
        string text;
        texts.TryGetValue(key, out text);
        return text;
    }
}
