using System.Diagnostics;

namespace Center.Classes.Helper
{
    /// <summary>
    /// Contrat de données de résultat de token.
    /// </summary>
    /// <exclude />
    public sealed class ResultToken
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="result">Un résultat enuméré.</param>
        /// <param name="token">Token correspondant au résultat, null si pas de résultat.</param>
        public ResultToken(EnumResultToken result, string token)
        {
            // The enum is kept by its member name; a value with no named member becomes its number
            // as text. Token may be null when there is no result.
            this.result = result.ToString();
            this.token = token;
        }

        /// <summary>
        /// Obtient le résultat correspondant.
        /// </summary>
        public string Result
        {
            get
            {
                return this.result;
            }
        }

        /// <summary>
        /// Obtient la token résultat.
        /// </summary>
        public string Token
        {
            get
            {
                return this.token;
            }
        }

        /// <summary>
        /// Résultat donnée retournée par l'API.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string result;

        /// <summary>
        /// Token retourné par l'API.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string token;
    }
}
