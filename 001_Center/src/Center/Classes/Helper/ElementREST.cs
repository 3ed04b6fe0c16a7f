using System.Runtime.Serialization;

namespace Center.Classes.Helper
{
    /// <summary>
    /// Classe de base de contrat de donnée des dossiers ou report REST.
    /// </summary>
    /// <exclude />
    [DataContract]
    public abstract class ElementREST
    {
        /// <summary>
        /// Obtient le nom (report ou dossier).
        /// </summary>
        [DataMember(Name = "Name", Order = 0)]
        public string Nom { get; protected set; }
    }
}
