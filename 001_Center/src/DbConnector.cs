/*
 * Runs SQL through any ADO.NET provider, given its connection type T0 and command type T1, and
 * opens a new connection for every call, so no connection is shared between calls. The connection
 * string is kept as given. When a key and an encrypted value are supplied, each connection instead
 * gets that string with the key's value replaced by the MyDES-decrypted value, computed anew every
 * time. ExecuteNonQuery and ExecuteScalar share Execute, ExecuteReader goes through Read, and
 * CanConnect only tries to open a connection and reports its errors.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using Center.COM_WEB.Interface;
using MyGlobal.FW.Cryptage;
using MyGlobal.FW.Helper;

internal sealed partial class DbConnector<T0, T1> : IConnecteurBase where T0 : DbConnection, new() where T1 : DbCommand, new()
{
    private Func<string, string> resolveConnectionString;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string connectionString;
    public DbConnector(string valueConnecString, KeyValuePair<string, string>? ItemWithCryptage = null)
    {
        SetConnectionString(valueConnecString);
        // Without a key to replace, the stored connection string is used as it is.
        if (!ItemWithCryptage.HasValue)
        {
            resolveConnectionString = valueConnect => valueConnect;
        }
        else
        {
            // The decryption runs inside the lambda, at each connection, so the decrypted value is
            // never stored in a field and ConnectionString keeps returning the string as given.
            resolveConnectionString = valueConnect => RegexHelper.RemplacerValeurConnectionstring(valueConnect, ItemWithCryptage.Value.Key, MyDES.DeCrypter(ItemWithCryptage.Value.Value));
        }
    }
    private void Execute<V>(string query, CommandKind kind, out V result)
    {
        result = default(V);
        using (T0 connection = new T0())
        {
            connection.ConnectionString = resolveConnectionString(ConnectionString);
            connection.Open();
            using (T1 command = new T1())
            {
                command.Connection = connection;
                command.CommandText = query;
                if (kind == CommandKind.NonQuery)
                {
                    // The int is boxed before the cast to V, which is how a generic V can receive
                    // it; V must be int on this path.
                    result = (V)(object)command.ExecuteNonQuery();
                }
                else
                {
                    if (kind != CommandKind.Scalar)
                    {
                        throw new ArgumentException();
                    }
                    // With V as object the scalar passes through unchanged, including null when
                    // the query returns no row.
                    result = (V)command.ExecuteScalar();
                }
            }
        }
    }
    private void Read(string query, Action<IDataReader> actionLectureData, Func<IDataReader, bool> predicateBreak)
    {
        using (T0 connection = new T0())
        {
            connection.ConnectionString = resolveConnectionString(ConnectionString);
            connection.Open();
            using (T1 command = new T1())
            {
                command.Connection = connection;
                command.CommandText = query;
                // When no action is given the command is never executed, so on this path the query
                // has no effect at all.
                if (actionLectureData != null)
                {
                    using (IDataReader dataReader = command.ExecuteReader())
                    {
                        if (predicateBreak == null)
                        {
                            while (dataReader.Read())
                                actionLectureData(dataReader);
                        }
                        else
                        {
                            // The predicate is tested before the action, so the first row for
                            // which it returns true is not passed to the action and ends the read;
                            // for rows A, B, C with the predicate true on B, only A reaches the
                            // action.
                            while (dataReader.Read() && !predicateBreak(dataReader))
                                actionLectureData(dataReader);
                        }
                    }
                }
            }
        }
    }
    public string ConnectionString => connectionString;
    private void SetConnectionString(string value) => connectionString = value;

    public void ExecuteReader(string query, Action<IDataReader> actionLectureData, Func<IDataReader, bool> predicateBreak) => Read(query, actionLectureData, predicateBreak);
    public int ExecuteNonQuery(string query)
    {
        int result;
        Execute<int>(query, CommandKind.NonQuery, out result);
        return result;
    }
    public object ExecuteScalar(string query)
    {
        object result;
        Execute(query, CommandKind.Scalar, out result);
        return result;
    }
    public bool CanConnect(out string erreurs)
    {
        bool result = false;
        erreurs = string.Empty;
        using (T0 connection = new T0())
        {
            // Setting the connection string is outside the try, so an error raised there reaches
            // the caller instead of erreurs.
            connection.ConnectionString = resolveConnectionString(ConnectionString);
            try
            {
                connection.Open();
                result = true;
            }
            catch (Exception ex)
            {
                Exception erreur = ex;
                string erreurPrecedente = string.Empty;
                // Walks the exception and its inner exceptions, skipping empty messages and any
                // message equal to the last one kept, with StringTable's text for that token
                // between kept messages; outer "A", inner "A" and innermost "B" give "A", the
                // separator, then "B".
                do
                {
                    if (!string.IsNullOrEmpty(erreur.Message) && erreur.Message != erreurPrecedente)
                    {
                        if (!string.IsNullOrEmpty(erreurPrecedente))
                        {
                            erreurs += StringTable.Get(503625773);
                        }
                        erreurs += (erreurPrecedente = erreur.Message);
                    }
                    erreur = erreur.InnerException;
                }
                while (erreur != null);
            }
        }
        return result;
    }
}

internal enum CommandKind
{
    NonQuery,
    Scalar,
}
