using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Text.RegularExpressions;

namespace MyGlobal.Annexe
{
    /// <summary>
    /// Key/value settings kept in one file of an isolated store. The derived class opens the store
    /// (_IsolatedStorageFile) and says how the file is read and written; entries are
    /// KEY="key" Value="value".
    /// </summary>
    public abstract class IsolatedStoragePersistance
    {
        private static readonly Regex Entree = new Regex("KEY=\"(?<cle>[^\"]*)\"\\s+Value=\"(?<valeur>[^\"]*)\"");

        private readonly string _nomFichier;

        protected IsolatedStorageFile _IsolatedStorageFile;

        protected IsolatedStoragePersistance(string localisationinfos)
        {
            _nomFichier = localisationinfos;
        }

        protected abstract string LireFichier(Stream stream);

        protected abstract void EcrireFichier(Stream stream, IEnumerable<KeyValuePair<string, string>> valeurs);

        protected abstract void ImplementationModifierFichier(Stream stream, string contenu);

        /// <summary>The whole text of the file; "" when it does not exist yet.</summary>
        public string LireConfig()
        {
            if (!_IsolatedStorageFile.FileExists(_nomFichier))
                return string.Empty;
            using (var stream = new IsolatedStorageFileStream(_nomFichier, FileMode.Open, FileAccess.Read, _IsolatedStorageFile))
                return LireFichier(stream);
        }

        /// <summary>The value stored for a key; "" for an absent key.</summary>
        public string LireValeur(string cle)
        {
            string valeur;
            return LireEntrees().TryGetValue(cle, out valeur) ? valeur : string.Empty;
        }

        /// <summary>Adds or replaces the values given and keeps the others.</summary>
        public void Enregistrer(List<KeyValuePair<string, string>> valeurs)
        {
            var entrees = LireEntrees();
            foreach (var item in valeurs)
                entrees[item.Key] = item.Value;
            using (var stream = new IsolatedStorageFileStream(_nomFichier, FileMode.Create, FileAccess.Write, _IsolatedStorageFile))
                EcrireFichier(stream, entrees.ToList());
        }

        private Dictionary<string, string> LireEntrees()
        {
            var entrees = new Dictionary<string, string>();
            foreach (Match match in Entree.Matches(LireConfig()))
                entrees[match.Groups["cle"].Value] = match.Groups["valeur"].Value;
            return entrees;
        }
    }
}
