using System;
using System.Collections.Generic;
using System.IO;
using Mono.Data.Sqlite;
using UnityEngine;

/// <summary>
/// One SQLite database file under the temporary folder. A database whose file is absent is created
/// with the schema kept in Resources under Db/ (the player DB's). Failures are SqliteExceptions.
/// </summary>
public class SqliteDatabase
{
    private SqliteConnection connection;

    /// <param name="dbAssetName">The database's asset name, for example "playerdb.db3".</param>
    /// <param name="dbFileName">The file it is kept in under the temporary folder.</param>
    /// <param name="needCopy">Whether a shipped copy should be copied first; every caller here passes false.</param>
    public SqliteDatabase(string dbAssetName, string dbFileName, bool needCopy)
    {
        var folder = Path.Combine(Application.temporaryCachePath, DbInstance.TemporaryFolderName);
        Directory.CreateDirectory(folder);
        var path = Path.Combine(folder, dbFileName);
        var isNew = !File.Exists(path);
        try
        {
            connection = new SqliteConnection("Data Source=" + path);
            connection.Open();
        }
        catch (Exception e)
        {
            throw new SqliteException("open " + dbAssetName + ": " + e.Message);
        }
        var schema = Resources.Load<TextAsset>("Db/" + Path.GetFileNameWithoutExtension(dbAssetName));
        if (isNew && schema != null)
        {
            ExecuteNonQuery(schema.text);
        }
    }

    /// <summary>Runs a statement; args bind to @0, @1 and so on.</summary>
    public int ExecuteNonQuery(string query, params object[] args)
    {
        try
        {
            using (var command = CreateCommand(query, args))
            {
                return command.ExecuteNonQuery();
            }
        }
        catch (Exception e)
        {
            throw new SqliteException(e.Message + ": " + query);
        }
    }

    /// <summary>Every row of a query, each a column name to value map.</summary>
    public List<Dictionary<string, object>> ExecuteQuery(string query, params object[] args)
    {
        var rows = new List<Dictionary<string, object>>();
        try
        {
            using (var command = CreateCommand(query, args))
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    var row = new Dictionary<string, object>();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                    }
                    rows.Add(row);
                }
            }
        }
        catch (Exception e)
        {
            throw new SqliteException(e.Message + ": " + query);
        }
        return rows;
    }

    private SqliteCommand CreateCommand(string query, object[] args)
    {
        if (connection == null)
        {
            throw new SqliteException("database is closed");
        }
        var command = new SqliteCommand(query, connection);
        for (int i = 0; i < args.Length; i++)
        {
            command.Parameters.AddWithValue("@" + i, args[i]);
        }
        return command;
    }

    public void Close()
    {
        if (connection != null)
        {
            connection.Close();
            connection.Dispose();
            connection = null;
        }
    }
}
