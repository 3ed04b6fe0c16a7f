using System.Runtime.Serialization;

namespace Center.Classes.Helper
{
    /// <summary>
    /// Contrat de données pour un token utilisé pour le mode embedding.
    /// </summary>
    /// <exclude />
    [DataContract]
    public sealed class ResultEmbeddedToken : ResultResetCache
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="isSuccess">True : la création du token a fonctionnée. False : une erreur est survenue.</param>
        /// <param name="token">Token injecté à la page embedded.</param>
        /// <param name="errorMessage">Message d'erreur.</param>
        public ResultEmbeddedToken(bool isSuccess, string token, string errorMessage)
            : base(isSuccess, errorMessage)
        {
            // A null or empty token both become an empty string, so "Token" is never null.
            // isSuccess is passed through and is not checked against the token.
            if (!string.IsNullOrEmpty(token))
            {
                this.Token = token;
            }
            else
            {
                this.Token = string.Empty;
            }
        }

        /// <summary>
        /// Obtient ou définit le token.
        /// </summary>
        [DataMember(Name = "Token", Order = 1)]
        public string Token { get; private set; }
    }
}
