using System.Diagnostics;

namespace Center.Classes.Helper
{
    /// <summary>Renvoie un token contenant un projet et un user.</summary>
    /// <exclude />
    public sealed class Token
    {
        /// <summary>Constructeur.</summary>
        /// <param name="projet">Projet.</param>
        /// <param name="user">User.</param>
        public Token(string projet, string user)
        {
            // Neither value is checked. Projet must not contain '?': TokenHelper splits on the
            // first two, so any further '?' stays inside User.
            this.projet = projet;
            this.user = user;
        }

        /// <summary>Obtient le projet.</summary>
        public string Projet
        {
            get { return this.projet; }
        }

        /// <summary>Obtient le user.</summary>
        public string User
        {
            get { return this.user; }
        }

        /// <summary>Projet.</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string projet;

        /// <summary>User.</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string user;
    }
}
