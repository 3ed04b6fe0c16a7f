namespace Center.Classes.Serialisation.MyEnum
{
    /// <summary>The licence state: no trial yet, licensed, trial running, trial ended.</summary>
    public enum EnumEtatSerialisation
    {
        NonDefini,
        Active,
        EvaluationEnCours,
        EvaluationTermine,
    }

    /// <summary>The licensed products: floating access and named access.</summary>
    public enum EnumProduitCenter
    {
        AccesFlottant,
        AccesNomme,
    }

    public static class Separateur
    {
        public const string Slash = "/";

        public const string Minus = "-";
    }

    /// <summary>The licence store: its two files and its per-product keys ({0} is the product).</summary>
    public static class TypeInformation
    {
        public const string Localisation = "Center.lic";

        public const string LocalServeur = "CenterServeur.lic";

        public const string NumSerie = "NumSerie_{0}";

        public const string Licence = "Licence_{0}";

        public const string DateVerif = "DateVerif_{0}";
    }

    /// <summary>The product-wide keys of the licence store.</summary>
    public static class Cle
    {
        public const string DateActivation = "DateActivation";

        public const string NumSerieDefaut = "NumSerieDefaut";

        public const string FormatDateUtilisation = "yyyyMMdd";
    }

    public static class CenterConstants
    {
        /// <summary>The code this product sends to the licence server with each call.</summary>
        public const string CodeActivationDefaut = "CENTER";
    }

    public static class NamedConnection
    {
        /// <summary>Two characters appended to a rental key when it is stored (cut off again on reading).</summary>
        public const string CurrentConnection = "nc";
    }
}
