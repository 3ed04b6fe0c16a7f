using System.Runtime.Serialization;

namespace Center.Classes.Helper
{
    /// <summary>
    /// Contrat de données pour un reporting.
    /// </summary>
    /// <exclude />
    [DataContract]
    public sealed class ReportingREST : ElementREST
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="nom">Le nom du reporting</param>
        public ReportingREST(string nom)
        {
            // Only the name is serialized; unlike DossierREST, a reporting has no child list.
            this.Nom = nom;
        }
    }
}
