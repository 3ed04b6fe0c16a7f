using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Center.Classes.Helper
{
    /// <summary>
    /// Contrat de données pour un attribut de user utilisé pour le mode embedding.
    /// </summary>
    /// <exclude />
    [DataContract]
    public sealed class ResultEmbeddedAttributes : ResultResetCache
    {
        /// <summary>
        /// Constructeur en cas d'erreur.
        /// </summary>
        /// <param name="errorMessage">Message d'erreur.</param>
        public ResultEmbeddedAttributes(string errorMessage)
            : base(false, errorMessage)
        {
            // On error IsSuccess is false and the list is empty, never null.
            this.Attributs = new List<string>();
        }

        /// <summary>
        /// Constructeur en cas de success.
        /// </summary>
        /// <param name="attributs">Attributs de l'utilisateur.</param>
        public ResultEmbeddedAttributes(List<string> attributs)
            : base(true, string.Empty)
        {
            // On success the given list is stored by reference, so later changes by the caller
            // show in the result; IsSuccess is true and ErrorMessage empty.
            this.Attributs = attributs;
        }

        /// <summary>
        /// Obtient ou définit la liste de nom des attributs de l'utilisateur.
        /// </summary>
        [DataMember(Name = "Attributes", Order = 1)]
        public List<string> Attributs { get; private set; }
    }
}
