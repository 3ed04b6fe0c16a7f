using System.Globalization;

namespace MyGlobal.FW.Helper
{
    public static class CultureParser
    {
        /// <summary>Reads a number written with a comma or a point as decimal separator.</summary>
        public static bool DoubleParser(string valeur, out double nombre)
        {
            nombre = 0;
            if (string.IsNullOrWhiteSpace(valeur))
                return false;
            return double.TryParse(valeur.Trim().Replace(',', '.'), NumberStyles.Float | NumberStyles.AllowThousands,
                CultureInfo.InvariantCulture, out nombre);
        }
    }
}
