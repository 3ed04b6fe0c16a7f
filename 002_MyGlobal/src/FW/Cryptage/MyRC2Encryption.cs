using System.Security.Cryptography;
using System.Text;

namespace MyGlobal.FW.Cryptage
{
    /// <summary>
    /// RC2 for the licence store. Each call to Encrypter makes blocks of its own, so that a store
    /// written piece by piece (one Encrypter call per entry) is read back by one Decrypter call.
    /// </summary>
    public static class MyRC2Encryption
    {
        private static readonly byte[] Cle = Encoding.ASCII.GetBytes("Rc2#MyGl0b@lSt0r");

        public static byte[] Encrypter(string texte)
        {
            byte[] donnees = Encoding.UTF8.GetBytes(texte ?? string.Empty);
            using (var rc2 = Creer(PaddingMode.PKCS7))
            using (var transform = rc2.CreateEncryptor())
                return transform.TransformFinalBlock(donnees, 0, donnees.Length);
        }

        public static string Decrypter(byte[] donnees)
        {
            if (donnees == null || donnees.Length == 0)
                return string.Empty;
            byte[] clair;
            using (var rc2 = Creer(PaddingMode.None))
            using (var transform = rc2.CreateDecryptor())
                clair = transform.TransformFinalBlock(donnees, 0, donnees.Length - donnees.Length % 8);
            // The padding bytes of every piece (values 1 to 8) are dropped.
            var sb = new StringBuilder();
            foreach (char c in Encoding.UTF8.GetString(clair))
                if (c > '\u0008')
                    sb.Append(c);
            return sb.ToString();
        }

        private static RC2 Creer(PaddingMode padding)
        {
            var rc2 = RC2.Create();
            rc2.Key = Cle;
            rc2.Mode = CipherMode.ECB;
            rc2.Padding = padding;
            return rc2;
        }
    }
}
