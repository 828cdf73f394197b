using System.Collections.Generic;

/// <summary>
/// UI settings kept in the player DB, read when asked since the player can change them.
/// </summary>
public class DbHelperUiSetting : DbHelper<DbHelperUiSetting>
{
    public List<TItemShortcut> GetItemShortcut(int group)
    {
        return Query<TItemShortcut>(SAOC_DB.playerdb, "SELECT * FROM TItemShortcut WHERE shortcut_group = @0", group);
    }
}
