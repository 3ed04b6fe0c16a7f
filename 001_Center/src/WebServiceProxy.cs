/// <summary>
/// The ComWeb database as RemoteReportService uses it (DatabaseAccess implements it), and the
/// factory that opens it: bdr for the data, bds for the access journal.
/// </summary>
internal interface WebServiceProxy
{
    bool CanConnect(out string message);

    bool CheckGuid(string guid, out string message);

    string GetOrCreateGuid(string login, out bool alreadyPresent, out string message);

    string GetGuidForLogin(string login, out string message);

    string GetPrimaryKey();

    string GetSecondaryKey();

    void SaveRecord(string first, string second, string third, string fourth, bool flag2, string last);
}

internal static class ConnectionFactory
{
    internal static WebServiceProxy bdr(string path) => new DatabaseAccess(path, true);

    internal static WebServiceProxy bds(string path) => new DatabaseAccess(path, false);
}
