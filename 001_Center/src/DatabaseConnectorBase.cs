/*
 * Abstract base for database connectors: it keeps the connection string given to the constructor
 * and exposes it read-only. Subclasses supply reading, non-query and scalar execution and the
 * connection test.
 */
using System;
using System.Data;
using System.Diagnostics;

internal abstract class DatabaseConnectorBase : Center.COM_WEB.Interface.IConnecteurBase
{
    /// <summary>
    /// Hidden from debugger views, so the connection string is not shown when the object is
    /// inspected.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string connectionString;

    public abstract void ExecuteReader(string sql, Action<IDataReader> readRow, Func<IDataReader, bool> predicate);
    public abstract int ExecuteNonQuery(string sql);
    public abstract object ExecuteScalar(string sql);
    public abstract bool CanConnect(out string message);

    protected DatabaseConnectorBase(string connectionString)
    {
        SetConnectionString(connectionString);
    }

    public string ConnectionString
    {
        get
        {
            return connectionString;
        }
    }

    private void SetConnectionString(string value)
    {
        connectionString = value;
    }
}
