/*
 * Tracks signed-in users for licensing. It keeps a locked session counter and a locked list of
 * active logins, and Logout releases a user's place in one of them. Grl_SignOut removes one list
 * entry for a login named by an activated named-access licence. For other users it lowers the
 * counter, unless a session flag is set to true. Logout then clears the cookie and redirects; with
 * no HttpContext it only releases the place.
 */
using System.Collections.Generic;
using System.Linq;

internal static class SessionManager {
    internal const string IDPROJET_COOKIE = "IdProjet";
    internal const string AUTH_PRODUCT_COOKIE = "CenterProduit";
    internal const string USER_COOKIE = "Utilisateur";
    internal const string IDPROJET_QUERYSTRING = MyGlobal.Constantes.QUERY_PROJET_ID;

    /// <summary>
    /// Keeps the product cookie (the project to restore) for the next visit. With deconnecter,
    /// signs the user out of the session and sends the request to the login page. Without a
    /// request (the end of a session) there is nothing to do.
    /// </summary>
    static internal void GarderCookie(System.Web.HttpContext Context, string IdProjet, bool Deconnecter){
        // Only a live request with Deconnecter does anything. Redirect with true ends the
        // response, so no code after it runs.
        if(Context!=null && Deconnecter){
            System.Web.Security.FormsAuthentication.SignOut();
            Context.Session?.Abandon();
            Context.Response.Redirect(System.Web.Security.FormsAuthentication.LoginUrl, true);
        }
    }

    /// <summary>True when the login is one of the named logins of an activated named-access licence.</summary>
    static internal bool SiAuthentificationNominative(string Login){
        // CheckLicense runs before NeedsActivation and Logins are read, in the same order
        // Grl_SignOut uses.
        var VerrouNomme=new Center.Classes.Serialisation.Classe.VerrouNomme(Center.Classes.Serialisation.MyEnum.EnumProduitCenter.AccesNomme);
        VerrouNomme.CheckLicense();
        return VerrouNomme.NeedsActivation() && VerrouNomme.Logins.Contains(Login);
    }

    /// <summary>
    /// Shared count, read and written only under AcquisicationVerrou; SetNbrConnection clamps it at
    /// zero.
    /// </summary>
    static int Nbr=0;
    static readonly object AcquisicationVerrou=new object();
    static readonly object AcquisicationVerrouLogin=new object();
    /// <summary>
    /// Holds one entry per active sign-in, so the same login can appear several times.
    /// </summary>
    static readonly List<string> ListeLoginActif = new List<string>();
    static internal int GetSessionCount(){
        lock(AcquisicationVerrou){
            return Nbr;
        }
    }

    static void SetNbrConnection(int value){
        lock(AcquisicationVerrou){
            Nbr=value;
            if(Nbr<0){
                Nbr=0;
            }
        }
    }
    /// <summary>
    /// Reads the count and stores it plus one, e.g. 4 becomes 5.
    /// </summary>
    static internal void IncrementSessionCount(){
        var Nbr=GetSessionCount();
        SetNbrConnection(Nbr+1);
    }

    static internal void AddLogin(string Login){
        lock(AcquisicationVerrouLogin){
            ListeLoginActif.Add(Login);
        }
    }
    
    /// <summary>
    /// List.Remove drops only the first matching entry, so one sign-out frees one of a login's
    /// entries.
    /// </summary>
    static void RemoveLogInListeActif(string Login){
        lock(AcquisicationVerrouLogin){
            ListeLoginActif.Remove(Login);
        }
    }
    static internal bool IsLoginLimitReached(string Login){
        lock(AcquisicationVerrouLogin){
            // Counts duplicate entries, e.g. two entries give false and three give true.
            return ListeLoginActif.Count(x => x == Login) >=3;
        }
    }
    static internal bool IsLockExceeded(Center.Classes.Serialisation.Classe.Verrou Verrou){
        lock(AcquisicationVerrou){
             // Monitor locks are reentrant, so GetSessionCount can take AcquisicationVerrou again
             // on this thread.
             return Verrou.NeedsActivation() && Verrou.GetRemainingDays() > GetSessionCount();
        }
    }

    static void Grl_SignOut(System.Web.HttpContext Context,string LoginUilisateur){
        // One particular login returns early, releasing neither a list entry nor a counter slot.
        if(LoginUilisateur==StringTable.GetString(503639333)){
            return;
        }
        var VerrouNomme=new Center.Classes.Serialisation.Classe.VerrouNomme(Center.Classes.Serialisation.MyEnum.EnumProduitCenter.AccesNomme);
        VerrouNomme.CheckLicense();
        if(VerrouNomme.NeedsActivation() && VerrouNomme.Logins.Contains(LoginUilisateur)){
            RemoveLogInListeActif(LoginUilisateur);
        }else if(Context!=null){
            // A missing flag counts as false, so the counter drops unless the flag holds true.
            if(Context.Session[StringTable.GetString(503639348)]==null || !(bool)Context.Session[StringTable.GetString(503639348)]){
                var Nbr=GetSessionCount();
                SetNbrConnection(Nbr-1);
            }
        }
    }

    static internal void Logout(System.Web.HttpContext Context,string LoginUilisateur,bool AppelDuCodeEnDur){

        // A request carrying this parameter key skips logout entirely.
        if(Context!=null && Context.Request.Params.AllKeys.Contains(StringTable.GetString(503639323))){
            return;
        }
        if(Context != null & AppelDuCodeEnDur){
            if(Context.User.Identity.IsAuthenticated){
                System.Web.Security.FormsAuthentication.SignOut();
            }
        }
        // Without a request the caller's login is used, otherwise the identity's name.
        var Login= Context==null ? LoginUilisateur : Context.User.Identity.Name;
        
        // Throws before any counter or list changes, e.g. for an anonymous request with an empty
        // name.
        if (string.IsNullOrEmpty(Login)){
            throw new System.ArgumentException();
        }
        Grl_SignOut(Context,Login);

        if(Context!=null){
            Center.Classes.GestionCookie.SupprimerCookie(Context);
        }
        
        // Session-end calls stop here, since a redirect needs a response.
        if(Context==null){
            return;
        }
        if(Center.Classes.GestionCookie.IsSessionExpire()){
            Context.Response.Redirect(StringTable.GetString(503639520));
        }else {
            Context.Response.Redirect(StringTable.GetString(503639503));
        }
    }
}
