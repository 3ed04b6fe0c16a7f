/*
 * Verifies a typed password by hashing it with MD5 and comparing the hex digest with the stored
 * one.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace MyGlobal
{
    /// <summary>Compares a typed password with a stored MD5 hash (hexadecimal, any case).</summary>
    public static class CryptageMD5
    {
        private static string Hacher(string texte)
        {
            using (var md5 = MD5.Create())
            {
                var sb = new StringBuilder();
                // Each byte becomes two lower-case hex digits, giving a 32-character digest; a
                // null password is hashed as empty text.
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(texte ?? string.Empty)))
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }

        public static bool IsIdentique(string motDePasseClair, string motDePasseStocke)
        {
            // A null or empty stored hash never matches; whitespace around the stored value is
            // trimmed first.
            return !string.IsNullOrEmpty(motDePasseStocke)
                && string.Equals(Hacher(motDePasseClair), motDePasseStocke.Trim(), StringComparison.OrdinalIgnoreCase);
        }
    }
}
