using System;
using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// Base of the master-DB helpers, made once at boot while the databases are open. GetMasterAll
/// reads every row of the table named after the row class into that class's public fields
/// (an enum field takes its number or its member's name).
/// </summary>
public class DbHelper<T> : NonMonoSingleton<T> where T : class, new()
{
    protected List<TMaster> GetMasterAll<TMaster>(SAOC_DB db) where TMaster : new()
    {
        return Query<TMaster>(db, "SELECT * FROM " + typeof(TMaster).Name);
    }

    /// <summary>Rows of a query as TMaster; args bind to @0, @1 and so on.</summary>
    protected static List<TMaster> Query<TMaster>(SAOC_DB db, string query, params object[] args) where TMaster : new()
    {
        var list = new List<TMaster>();
        foreach (var row in DbInstance.Instance.GetDatabase(db).ExecuteQuery(query, args))
        {
            object master = new TMaster();
            foreach (var column in row)
            {
                FieldInfo field = typeof(TMaster).GetField(column.Key);
                if (field != null && column.Value != null)
                {
                    Type type = field.FieldType;
                    object value = column.Value;
                    if (type.IsEnum)
                    {
                        value = value is string ? Enum.Parse(type, (string)value) : Enum.ToObject(type, value);
                    }
                    field.SetValue(master, Convert.ChangeType(value, type));
                }
            }
            list.Add((TMaster)master);
        }
        return list;
    }
}
