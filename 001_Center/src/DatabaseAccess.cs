using System;
using System.Collections.Generic;
using System.Data;
using MyGlobal;
using MyGlobal.FW.Cryptage;
using MyGlobal.FW.MyEditeur.MyEnum;
using MyGlobal.MyEditeur;
using DatabaseConnection = DbConnector<Mono.Data.Sqlite.SqliteConnection, Mono.Data.Sqlite.SqliteCommand>;

internal sealed class DatabaseAccess : WebServiceProxy
{
    private readonly DatabaseConnection connection;

    public DatabaseAccess(string source, bool useFirstFile)
    {
        bool flag = useFirstFile;
        if (flag)
        {
            connection = CreateConnection(source, StringTable.Get(503619745), withPassword: false);
            return;
        }

        connection = CreateConnection(source, StringTable.Get(503619761), withPassword: true);
    }

    private DatabaseConnection CreateConnection(string source, string suffix, bool withPassword)
    {
        bool flag2 = withPassword;
        DatabaseConnection result;
        if (flag2)
        {
            result = new DatabaseConnection(StringTable.Get(503619712) + source + suffix + StringTable.Get(503619731), new KeyValuePair<string, string>(StringTable.Get(503627595), MyDES.Crypter(StringTable.Get(503627610))));
        }
        else
        {
            result = new DatabaseConnection(StringTable.Get(503619712) + source + suffix + StringTable.Get(503627525));
        }

        return result;
    }

    private static string Escape(string text) => text?.Replace("'", "''");

    public bool CanConnect(out string message) => connection.CanConnect(out message);

    public bool CheckGuid(string guid, out string message)
    {
        object obj = connection.ExecuteScalar(StringTable.Get(503627755));
        message = string.Empty;
        bool flag = obj == null;
        bool result;
        if (flag)
        {
            message = string.Format(Traduction.rs_GuidCenterNonConfigure, Editeur.NomProduits[EnumProduit.Center]);
            result = false;
        }
        else
        {
            bool flag2 = !obj.Equals(guid);
            if (flag2)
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

    public string GetOrCreateGuid(string login, out bool alreadyPresent, out string message)
    {
        Guid guid;
        object t = null;
        string text = string.Empty;
        alreadyPresent = false;
        message = string.Empty;
        object id = connection.ExecuteScalar(StringTable.Get(503627734) + Escape(login) + StringTable.Get(503622522));
        bool flag2 = id != null;
        if (flag2)
        {
            t = connection.ExecuteScalar(StringTable.Get(503627651) + Escape(login) + StringTable.Get(503622522));
        }

        bool flag3 = t != null;
        if (flag3)
        {
            text = t.ToString();
        }

        bool flag4 = id != null && text != string.Empty;
        string result;
        if (flag4)
        {
            alreadyPresent = true;
            message = Traduction.rs_LoginEtGuidDejaPresent;
            result = string.Empty;
        }
        else
        {
            do
            {
                guid = Guid.NewGuid();
                t = connection.ExecuteScalar(StringTable.Get(503627391) + guid + StringTable.Get(503622522));
            } while (t != null);
            bool flag5 = id != null;
            if (flag5)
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
        bool flag = obj == null;
        string result;
        if (flag)
        {
            result = string.Empty;
        }
        else
        {
            result = obj.ToString();
        }

        return result;
    }

    public string GenerateGuid()
    {
        object obj = connection.ExecuteScalar(StringTable.Get(503627755));
        Guid guid = Guid.NewGuid();
        bool flag = obj == null;
        if (flag)
        {
            connection.ExecuteNonQuery(StringTable.Get(503627459) + guid + StringTable.Get(503627466));
        }
        else
        {
            connection.ExecuteNonQuery(StringTable.Get(503627447) + guid + StringTable.Get(503627115));
        }

        string result = guid.ToString();
        return result;
    }

    public string GetPrimaryKey()
    {
        object obj = connection.ExecuteScalar(StringTable.Get(503627082));
        bool flag = obj == null;
        string result;
        if (flag)
        {
            result = string.Empty;
        }
        else
        {
            result = obj.ToString();
        }

        return result;
    }

    public string GetSecondaryKey()
    {
        object obj = connection.ExecuteScalar(StringTable.Get(503627060));
        bool flag = obj == null;
        string result;
        if (flag)
        {
            result = string.Empty;
        }
        else
        {
            result = obj.ToString();
        }

        return result;
    }

    public void SetPrimaryKey(string key)
    {
        object obj = connection.ExecuteScalar(StringTable.Get(503627082));
        bool flag = obj == null;
        if (flag)
        {
            connection.ExecuteNonQuery(StringTable.Get(503627253) + Escape(key) + StringTable.Get(503627466));
        }
        else
        {
            connection.ExecuteNonQuery(StringTable.Get(503627447) + Escape(key) + StringTable.Get(503627192));
        }
    }

    public void SetSecondaryKey(string key)
    {
        object obj = connection.ExecuteScalar(StringTable.Get(503627060));
        bool flag = obj == null;
        if (flag)
        {
            connection.ExecuteNonQuery(StringTable.Get(503627142) + Escape(key) + StringTable.Get(503627466));
        }
        else
        {
            connection.ExecuteNonQuery(StringTable.Get(503627447) + Escape(key) + StringTable.Get(503626816));
        }
    }

    public string GetGuidForLogin(string login, out string message)
    {
        object obj;
        bool flag = !CanConnect(out message);
        string result;
        if (flag)
        {
            result = string.Empty;
        }
        else
        {
            obj = connection.ExecuteScalar(StringTable.Get(503626789) + Escape(login) + StringTable.Get(503622522));
            bool flag2 = obj == null;
            if (flag2)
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

    public void RenameLogin(string newLogin, string oldLogin)
    {
        connection.ExecuteNonQuery(StringTable.Get(503626769) + Escape(newLogin) + StringTable.Get(503626999) + Escape(oldLogin) + StringTable.Get(503622522));
    }

    public DataTable LoadPrimaryTable()
    {
        DataTable dataTable = new DataTable();
        connection.ExecuteReader(StringTable.Get(503626970), delegate (IDataReader reader)
        {
            dataTable.Load(reader);
        }, null);
        return dataTable;
    }

    public void SaveRecord(string first, string second, string third, string fourth, bool flag2, string last)
    {
        if (!connection.CanConnect(out var _))
        {
            return;
        }

        if (flag2)
        {
            connection.ExecuteNonQuery(StringTable.Get(503626942) + Escape(first) + StringTable.Get(503627504) + Escape(second) + StringTable.Get(503627504) + Escape(third) + StringTable.Get(503626911) + Escape(fourth) + StringTable.Get(503626618) + Escape(last) + StringTable.Get(503627466));
        }
        else
        {
            connection.ExecuteNonQuery(StringTable.Get(503626942) + Escape(first) + StringTable.Get(503627504) + Escape(second) + StringTable.Get(503627504) + Escape(third) + StringTable.Get(503626911) + Escape(fourth) + StringTable.Get(503626615) + Escape(last) + StringTable.Get(503627466));
        }
    }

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
