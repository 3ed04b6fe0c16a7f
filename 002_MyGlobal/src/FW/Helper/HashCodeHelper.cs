namespace MyGlobal.FW.Helper
{
    public static class HashCodeHelper
    {
        /// <summary>A hash code combined from several strings, in order; null counts as 0.</summary>
        public static int GetHashCode(params string[] valeurs)
        {
            unchecked
            {
                int hash = 17;
                if (valeurs != null)
                    foreach (var valeur in valeurs)
                        hash = hash * 31 + (valeur == null ? 0 : valeur.GetHashCode());
                return hash;
            }
        }
    }
}
