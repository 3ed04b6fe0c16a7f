using System.Runtime.Serialization;
using MyGlobal.MyEditeur;
using mrConstante.Units;

namespace Center.Classes.Helper
{
    /// <summary>
    /// Contrat de données de base pour la requête de reset de cache d'une page embedding.
    /// </summary>
    /// <exclude />
    [DataContract]
    public class ResultResetCache
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="isSuccess">True : succès, false une erreur est survenue.</param>
        /// <param name="errorMessage">Message d'erreur.</param>
        public ResultResetCache(bool isSuccess, string errorMessage)
        {
            // Every result, success or error, carries both version strings, read at construction.
            // Serialized order is IsSuccess (0), ErrorMessage (2), Version (3), VersionSDK (4);
            // Order 1 is taken by the field a derived contract adds, such as Token or Attributes.
            this.IsSuccess = isSuccess;
            this.ErrorMessage = errorMessage;
            this.Version = Editeur.VersionComplete;
            this.VersionSDK = mrConstante.Units.mrConstante.GetVersion();
        }

        /// <summary>
        /// Obtient ou définit True : les information de token reçu par la requête est correct. False : le token reçu est incorrect ou n'a pas les droit suffisant.
        /// </summary>
        [DataMember(Name = "IsSuccess", Order = 0)]
        public bool IsSuccess { get; private set; }

        /// <summary>
        /// Obtient ou définit les messages en cas d'erreur.
        /// </summary>
        [DataMember(Name = "ErrorMessage", Order = 2)]
        public string ErrorMessage { get; private set; }

        /// <summary>
        /// Obtient ou définit la version de MyReportDotNet.
        /// </summary>
        [DataMember(Name = "Version", Order = 3)]
        public string Version { get; private set; }

        /// <summary>
        /// Obtient ou définit la version du moteurs.
        /// </summary>
        [DataMember(Name = "VersionSDK", Order = 4)]
        public string VersionSDK { get; private set; }
    }
}
