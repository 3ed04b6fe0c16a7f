using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Center.Classes.Helper
{
    /// <summary>
    /// Contrat de données pour un dossier reporting REST.
    /// </summary>
    /// <exclude />
    [DataContract]
    public sealed class DossierREST : ElementREST
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="nom">Nom du dossier.</param>
        public DossierREST(string nom)
        {
            // Reportings starts empty rather than null, so it is serialized as an empty
            // "Reportings" array after "Name" (Order 0, then 1).
            base.Nom = nom;
            this.Reportings = new List<ReportingREST>();
        }

        /// <summary>
        /// Obtient ou définit la liste des reports du dossier.
        /// </summary>
        [DataMember(Name = "Reportings", Order = 1)]
        public List<ReportingREST> Reportings { get; private set; }
    }
}
