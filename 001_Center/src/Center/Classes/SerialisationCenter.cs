/*
 * Stores string key-value pairs in machine-wide, assembly-scoped isolated storage. Each pair is
 * written as an RC2-encrypted element, and the file is decrypted as a whole on read. The base
 * IsolatedStoragePersistance drives the file handling, while this class supplies the store and the
 * encoding steps.
 */
namespace Center.Classes
{
    using System.Collections.Generic;
    using System.IO;
    using System.IO.IsolatedStorage;
    using System.Reflection;
    using System.Security.Policy;
    using MyGlobal.Annexe;
    using MyGlobal.FW.Cryptage;

    public sealed class SerialisationCenter : IsolatedStoragePersistance
    {
        public SerialisationCenter(string localisationinfos) : base(localisationinfos)
        {
            var ass = Assembly.GetExecutingAssembly();
            // The store's evidence URL is the lowercased CodeBase with the module file name
            // removed, which leaves the assembly's folder.
            _IsolatedStorageFile = IsolatedStorageFile.GetStore(IsolatedStorageScope.Assembly | IsolatedStorageScope.Machine, null, new Url(ass.CodeBase.ToLower().Replace(ass.ManifestModule.Name.ToLower(), string.Empty)));
        }

        protected override string LireFichier(Stream stream)
        {
            using (var reader = new BinaryReader(stream))
            {
                // Reads the whole stream in one block and decrypts it in a single call.
                return MyRC2Encryption.Decrypter(reader.ReadBytes((int)stream.Length));
            }
        }

        protected override void EcrireFichier(Stream stream, IEnumerable<KeyValuePair<string, string>> valeurs)
        {
            foreach (var item in valeurs)
            {
                // Each pair is encrypted on its own and appended in list order. Key and value are
                // inserted as given, with no escaping.
                var ecriture = MyRC2Encryption.Encrypter(string.Format("<Vir KEY=\"{0}\" Value=\"{1}\"/>", item.Key, item.Value));
                stream.Write(ecriture, 0, ecriture.Length);
            }
        }

        protected override void ImplementationModifierFichier(Stream stream, string contenu)
        {
            // Replaces the content with one encrypted block of the given text.
            var ecriture = MyRC2Encryption.Encrypter(contenu);
            stream.Write(ecriture, 0, ecriture.Length);
        }
    }
}
