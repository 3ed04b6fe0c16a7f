/// <summary>
/// The ComWeb database as RemoteReportService uses it (DatabaseAccess implements it), and the
/// factory that opens it: Open for the data, OpenJournal for the access journal.
/// </summary>
internal interface ComWebDatabase
{
    bool CanConnect(out string message);

    bool CheckGuid(string guid, out string message);

    string GetOrCreateGuid(string login, out bool alreadyPresent, out string message);

    string GetLoginForGuid(string guid, out string message);

    string GetServerUrl();

    string GetPublicUrl();

    void SaveRecord(string login, string projectName, string reportName, string userAttributes, bool success, string message);
}

internal static class ConnectionFactory
{
    internal static ComWebDatabase Open(string path) => new DatabaseAccess(path, true);

    internal static ComWebDatabase OpenJournal(string path) => new DatabaseAccess(path, false);
}
