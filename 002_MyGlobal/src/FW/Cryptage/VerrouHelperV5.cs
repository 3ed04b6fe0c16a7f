namespace MyGlobal.FW.Cryptage
{
    /// <summary>
    /// The licence-key codec: a position-keyed shift over digits and lower-case letters that keeps
    /// the length of the text; other characters pass unchanged. DecrypterVerrou undoes CrypterVerrou.
    /// </summary>
    public static class VerrouHelperV5
    {
        private const string Alphabet = "0123456789abcdefghijklmnopqrstuvwxyz";
        private const string Cle = "v5k7qz3m9c1w";

        public static string CrypterVerrou(string texte)
        {
            return Decaler(texte, 1);
        }

        public static string DecrypterVerrou(string texte)
        {
            return Decaler(texte, -1);
        }

        private static string Decaler(string texte, int sens)
        {
            if (texte == null)
                return string.Empty;
            var resultat = texte.ToLowerInvariant().ToCharArray();
            for (int i = 0; i < resultat.Length; i++)
            {
                int position = Alphabet.IndexOf(resultat[i]);
                if (position < 0)
                    continue;
                int decalage = Alphabet.IndexOf(Cle[i % Cle.Length]) + i;
                resultat[i] = Alphabet[((position + sens * decalage) % Alphabet.Length + Alphabet.Length) % Alphabet.Length];
            }
            return new string(resultat);
        }
    }
}
