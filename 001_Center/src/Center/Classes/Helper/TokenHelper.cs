using System;
using System.Globalization;
using MyGlobal.FW.Cryptage;

namespace Center.Classes.Helper
{
    /// <summary>Classe utilitaire pour les tokens.</summary>
    /// <exclude />
    public static class TokenHelper
    {
        /// <summary>How long a token stays valid from its creation: as long as the project cache keeps an unused token (ProjectSessionStore).</summary>
        private static readonly TimeSpan DureeValidite = new TimeSpan(30, 0, 0, 0);

        /// <summary>Crypter un token.</summary>
        /// <param name="token">Token de l'utilisateur.</param>
        /// <returns>Un token crypté.</returns>
        public static string CrypterToken(Token token)
        {
            // Payload is "date?projet?user" with the date in the invariant culture. The three
            // character swaps below are undone exactly by DecrypterToken, so both sides must
            // change together.
            string result = MyDES.Crypter(DateTime.Now.ToString(CultureInfo.InvariantCulture) + "?" + token.Projet + "?" + token.User);
            result = result.Replace('/', '_');
            result = result.Replace('+', '-');
            result = result.Replace('=', '|');

            return result;
        }

        /// <summary>Décrypter un token.</summary>
        /// <param name="token">Token à décrypter.</param>
        /// <returns>Le token décrypté.</returns>
        /// <exception cref="ArgumentException">The token is older than DureeValidite.</exception>
        public static Token DecrypterToken(string token)
        {
            // Reverses CrypterToken's substitutions before decryption.
            token = token.Replace('_', '/');
            token = token.Replace('-', '+');
            token = token.Replace('|', '=');
            // With a limit of 3, any later '?' stays in the user part. A payload with fewer than
            // two '?' makes parties[1] or parties[2] throw IndexOutOfRangeException. A token made
            // 29 days ago passes; one made 31 days ago throws.
            string[] parties = MyDES.DeCrypter(token).Split(new char[] { '?' }, 3);
            // The date was written in the invariant culture by CrypterToken, whatever the session's language.
            if (DateTime.Now - DateTime.Parse(parties[0], CultureInfo.InvariantCulture) > DureeValidite)
                throw new ArgumentException("Token expiré.", nameof(token));
            return new Token(parties[1], parties[2]);
        }
    }
}
