using System;
using System.Security.Cryptography;
using System.Text;

namespace MyGlobal.FW.Cryptage
{
    /// <summary>
    /// DES with the framework's own key: text in, text out (passwords, tokens, connection-string
    /// secrets). The cipher text is written in Base64.
    /// </summary>
    public static class MyDES
    {
        private static readonly byte[] Cle = Encoding.ASCII.GetBytes("Mg1b@lDs");
        private static readonly byte[] Vecteur = Encoding.ASCII.GetBytes("vI8#kq2Z");

        public static string Crypter(string texte)
        {
            byte[] donnees = Encoding.UTF8.GetBytes(texte ?? string.Empty);
            using (var des = DES.Create())
            using (var transform = des.CreateEncryptor(Cle, Vecteur))
            {
                return Convert.ToBase64String(transform.TransformFinalBlock(donnees, 0, donnees.Length));
            }
        }

        /// <summary>Throws FormatException or CryptographicException on a text that Crypter did not write.</summary>
        public static string DeCrypter(string texte)
        {
            if (string.IsNullOrEmpty(texte))
                return string.Empty;
            byte[] crypte = Convert.FromBase64String(texte);
            using (var des = DES.Create())
            using (var transform = des.CreateDecryptor(Cle, Vecteur))
            {
                byte[] clair = transform.TransformFinalBlock(crypte, 0, crypte.Length);
                return Encoding.UTF8.GetString(clair);
            }
        }
    }
}
