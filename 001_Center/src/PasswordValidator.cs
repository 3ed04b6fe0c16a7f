/*
 * Checks a user's password either against the stored encrypted one or by binding to a directory
 * with the user's name and password.
 */
using System.DirectoryServices;

internal static class PasswordValidator
{
    internal static bool CheckPassword(mrUtilisateur.TmrUtilisateurList users, mrUtilisateur.TmrUtilisateur user, string password)
    {
        // Unless both the list and the user are in directory mode, the password must exactly equal
        // the decrypted stored value.
        if (!users.IsActiveDirectory || !user.IsFromActiveDirectory)
        {
            return password == MyGlobal.FW.Cryptage.MyDES.DeCrypter(user.MotDePasseCrypte);
        }

        bool authenticated = false;
        DirectoryEntry entry;
        if (users.IsWinNT)
        {
            entry = new DirectoryEntry(StringTable.GetString(503616870) + users.NomDomaine, user.Nom, password, AuthenticationTypes.Secure);
        }
        else
        {
            entry = new DirectoryEntry(StringTable.GetString(503616885) + users.NomDomaine, user.Nom, password, AuthenticationTypes.Secure);
        }
        try
        {
            // DirectoryEntry binds lazily, so reading Guid forces a bind with these credentials;
            // any exception from it leaves the result false.
            _ = entry.Guid;
            authenticated = true;
        }
        catch
        {
        }
        finally
        {
            entry.Dispose();
        }
        return authenticated;
    }
}
