using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace MyGlobal.FW.Cryptage
{
    /// <summary>
    /// DES with the framework's own key: text in, text out (passwords, tokens, connection-string
    /// secrets). The cipher text is written in hexadecimal so that it travels in URLs and files.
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
                byte[] crypte = transform.TransformFinalBlock(donnees, 0, donnees.Length);
                var sb = new StringBuilder(crypte.Length * 2);
                foreach (byte b in crypte)
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }

        /// <summary>Throws FormatException or CryptographicException on a text that Crypter did not write.</summary>
        public static string DeCrypter(string texte)
        {
            if (string.IsNullOrEmpty(texte))
                return string.Empty;
            if (texte.Length % 2 != 0)
                throw new FormatException("MyDES: longueur invalide");
            var crypte = new byte[texte.Length / 2];
            for (int i = 0; i < crypte.Length; i++)
                crypte[i] = Convert.ToByte(texte.Substring(2 * i, 2), 16);
            using (var des = DES.Create())
            using (var transform = des.CreateDecryptor(Cle, Vecteur))
            {
                byte[] clair = transform.TransformFinalBlock(crypte, 0, crypte.Length);
                return Encoding.UTF8.GetString(clair);
            }
        }
    }
}
