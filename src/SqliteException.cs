/*
 * Exception type that carries only a message string and adds no members.
 */
using System;

public class SqliteException : Exception
{
    public SqliteException(string message) : base(message)
    {
    }
}//class
