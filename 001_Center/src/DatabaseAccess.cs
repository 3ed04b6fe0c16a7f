/*
 * Keeps one SQLite connection and uses it for a stored GUID, two URL settings, login-to-GUID rows,
 * result records and two table loads. Each SQL statement is built by joining looked-up text
 * fragments with values, and user-supplied values pass through Escape first. Most writers first
 * run a scalar query to learn whether a row exists. They then pick one statement when nothing was
 * found and another otherwise.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MyGlobal;
using MyGlobal.FW.Cryptage;
using MyGlobal.FW.MyEditeur.MyEnum;
using MyGlobal.MyEditeur;
using DatabaseConnection = DbConnector<Mono.Data.Sqlite.SqliteConnection, Mono.Data.Sqlite.SqliteCommand>;

internal sealed class DatabaseAccess : ComWebDatabase
{
    private readonly DatabaseConnection connection;

    /// <summary>
    /// useFirstFile picks which of two suffixes follows source in the connection text; only the
    /// other choice adds a password, passed as a key/value pair whose value comes from
    /// MyDES.Crypter.
    /// </summary>
    public DatabaseAccess(string source, bool useFirstFile)
    {
        if (useFirstFile)
        {
            connection = CreateConnection(source, StringTable.Get(503619745), withPassword: false);
            return;
        }

        connection = CreateConnection(source, StringTable.Get(503619761), withPassword: true);
    }

    private DatabaseConnection CreateConnection(string source, string suffix, bool withPassword)
    {
        DatabaseConnection result;
        if (withPassword)
        {
            result = new DatabaseConnection(StringTable.Get(503619712) + source + suffix + StringTable.Get(503619731), new KeyValuePair<string, string>(StringTable.Get(503627595), MyDES.Crypter(StringTable.Get(503627610))));
        }
        else
        {
            result = new DatabaseConnection(StringTable.Get(503619712) + source + suffix + StringTable.Get(503627525));
        }

        return result;
    }

    /// <summary>
    /// Doubling single quotes keeps a value inside a quoted SQL literal, for example it's becomes
    /// it''s; null stays null and then adds nothing when concatenated.
    /// </summary>
    private static string Escape(string text) => text?.Replace("'", "''");

    public bool CanConnect(out string message) => connection.CanConnect(out message);

    /// <summary>
    /// Reads the stored GUID and compares it with guid by object.Equals, so a stored value of
    /// another type or a difference in case fails; message explains a missing or wrong value and
    /// stays empty on success.
    /// </summary>
    public bool CheckGuid(string guid, out string message)
    {
        object obj = connection.ExecuteScalar(StringTable.Get(503627755));
        message = string.Empty;
        bool result;
        if (obj == null)
        {
            message = string.Format(Traduction.rs_GuidCenterNonConfigure, Editeur.NomProduits[EnumProduit.Center]);
            result = false;
        }
        else
        {
            if (!obj.Equals(guid))
            {
                message = string.Format(Traduction.rs_GuidCenterIncorrect, Editeur.NomProduits[EnumProduit.Center]);
                result = false;
            }
            else
            {
                result = true;
            }
        }

        return result;
    }

    /// <summary>
    /// Gives login a new GUID unless it already has a row with a non-empty one; in that case
    /// alreadyPresent is set and an empty string comes back.
    /// </summary>
    public string GetOrCreateGuid(string login, out bool alreadyPresent, out string message)
    {
        Guid guid;
        object t = null;
        string text = string.Empty;
        alreadyPresent = false;
        message = string.Empty;
        object id = connection.ExecuteScalar(StringTable.Get(503627734) + Escape(login) + StringTable.Get(503622522));
        if (id != null)
        {
            // The GUID lookup runs only when the login row exists; otherwise text stays empty.
            t = connection.ExecuteScalar(StringTable.Get(503627651) + Escape(login) + StringTable.Get(503622522));
        }

        if (t != null)
        {
            text = t.ToString();
        }

        string result;
        if (id != null && text != string.Empty)
        {
            alreadyPresent = true;
            message = Traduction.rs_LoginEtGuidDejaPresent;
            result = string.Empty;
        }
        else
        {
            // Draws GUIDs until the lookup for one returns nothing, so the new value is not one
            // already stored.
            do
            {
                guid = Guid.NewGuid();
                t = connection.ExecuteScalar(StringTable.Get(503627391) + guid + StringTable.Get(503622522));
            } while (t != null);
            // A found login row with an empty GUID gets one statement aimed at that row; an
            // unknown login gets the other, built from both login and guid.
            if (id != null)
            {
                connection.ExecuteNonQuery(StringTable.Get(503627306) + guid + StringTable.Get(503627272) + Escape(login) + StringTable.Get(503622522));
            }
            else
            {
                connection.ExecuteNonQuery(StringTable.Get(503627294) + Escape(login) + StringTable.Get(503627504) + guid + StringTable.Get(503627466));
            }

            result = guid.ToString();
        }

        return result;
    }

    public string GetGuid()
    {
        object obj = connection.ExecuteScalar(StringTable.Get(503627755));
        string result;
        if (obj == null)
        {
            result = string.Empty;
        }
        else
        {
            result = obj.ToString();
        }

        return result;
    }

    /// <summary>
    /// Always writes a new GUID and returns it, using one statement when nothing is stored yet and
    /// another when a value exists.
    /// </summary>
    public string GenerateGuid()
    {
        object obj = connection.ExecuteScalar(StringTable.Get(503627755));
        Guid guid = Guid.NewGuid();
        if (obj == null)
        {
            connection.ExecuteNonQuery(StringTable.Get(503627459) + guid + StringTable.Get(503627466));
        }
        else
        {
            connection.ExecuteNonQuery(StringTable.Get(503627447) + guid + StringTable.Get(503627115));
        }

        return guid.ToString();
    }

    public string GetServerUrl()
    {
        object obj = connection.ExecuteScalar(StringTable.Get(503627082));
        string result;
        if (obj == null)
        {
            result = string.Empty;
        }
        else
        {
            result = obj.ToString();
        }

        return result;
    }

    public string GetPublicUrl()
    {
        object obj = connection.ExecuteScalar(StringTable.Get(503627060));
        string result;
        if (obj == null)
        {
            result = string.Empty;
        }
        else
        {
            result = obj.ToString();
        }

        return result;
    }

    /// <summary>
    /// Uses the same existence query as GetServerUrl to choose between its two write statements;
    /// SetPublicUrl follows the same pattern with the public URL query.
    /// </summary>
    public void SetServerUrl(string url)
    {
        object obj = connection.ExecuteScalar(StringTable.Get(503627082));
        if (obj == null)
        {
            connection.ExecuteNonQuery(StringTable.Get(503627253) + Escape(url) + StringTable.Get(503627466));
        }
        else
        {
            connection.ExecuteNonQuery(StringTable.Get(503627447) + Escape(url) + StringTable.Get(503627192));
        }
    }

    public void SetPublicUrl(string url)
    {
        object obj = connection.ExecuteScalar(StringTable.Get(503627060));
        if (obj == null)
        {
            connection.ExecuteNonQuery(StringTable.Get(503627142) + Escape(url) + StringTable.Get(503627466));
        }
        else
        {
            connection.ExecuteNonQuery(StringTable.Get(503627447) + Escape(url) + StringTable.Get(503626816));
        }
    }

    /// <summary>
    /// Returns an empty string in two cases: when the connection check fails, with message from
    /// CanConnect, and when no row matches guid, with message left as CanConnect set it.
    /// </summary>
    public string GetLoginForGuid(string guid, out string message)
    {
        object obj;
        string result;
        if (!CanConnect(out message))
        {
            result = string.Empty;
        }
        else
        {
            obj = connection.ExecuteScalar(StringTable.Get(503626789) + Escape(guid) + StringTable.Get(503622522));
            if (obj == null)
            {
                result = string.Empty;
            }
            else
            {
                result = obj.ToString();
            }
        }

        return result;
    }

    /// <summary>
    /// Runs without checking that oldLogin exists or that newLogin is free.
    /// </summary>
    public void RenameLogin(string newLogin, string oldLogin)
    {
        connection.ExecuteNonQuery(StringTable.Get(503626769) + Escape(newLogin) + StringTable.Get(503626999) + Escape(oldLogin) + StringTable.Get(503622522));
    }

    /// <summary>
    /// The table starts empty and is filled from the reader handed to the callback, so it stays
    /// empty if no reader is supplied.
    /// </summary>
    public DataTable LoadPrimaryTable()
    {
        DataTable dataTable = new DataTable();
        connection.ExecuteReader(StringTable.Get(503626970), delegate (IDataReader reader)
        {
            dataTable.Load(reader);
        }, null);
        return dataTable;
    }

    /// <summary>
    /// Returns silently when the connection check fails, dropping its message; otherwise the two
    /// statements differ only in the fragment before message, chosen by success.
    /// </summary>
    public void SaveRecord(string login, string projectName, string reportName, string userAttributes, bool success, string message)
    {
        if (!connection.CanConnect(out var _))
        {
            return;
        }

        if (success)
        {
            connection.ExecuteNonQuery(StringTable.Get(503626942) + Escape(login) + StringTable.Get(503627504) + Escape(projectName) + StringTable.Get(503627504) + Escape(reportName) + StringTable.Get(503626911) + Escape(userAttributes) + StringTable.Get(503626618) + Escape(message) + StringTable.Get(503627466));
        }
        else
        {
            connection.ExecuteNonQuery(StringTable.Get(503626942) + Escape(login) + StringTable.Get(503627504) + Escape(projectName) + StringTable.Get(503627504) + Escape(reportName) + StringTable.Get(503626911) + Escape(userAttributes) + StringTable.Get(503626615) + Escape(message) + StringTable.Get(503627466));
        }
    }

    /// <summary>
    /// Same as LoadPrimaryTable, with a different query.
    /// </summary>
    public DataTable LoadSecondaryTable()
    {
        DataTable dataTable = new DataTable();
        connection.ExecuteReader(StringTable.Get(503626564), delegate (IDataReader reader)
        {
            dataTable.Load(reader);
        }, null);
        return dataTable;
    }
}
