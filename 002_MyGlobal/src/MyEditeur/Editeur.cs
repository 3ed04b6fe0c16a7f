using System.Collections.Generic;
using MyGlobal.FW.MyEditeur.MyEnum;

namespace MyGlobal.MyEditeur
{
    /// <summary>The publisher's identity and product names shown by the pages.</summary>
    public static class Editeur
    {
        public const string Nom = "Editeur";

        public const string Version = "10.3";

        public const string VersionComplete = Version + ".0.0";

        public const string Copyright = "Copyright © Editeur";

        /// <summary>Two letters that a serial number carries at positions 5 and 6.</summary>
        public const string LettreSerialisation = "ce";

        public static readonly IDictionary<EnumProduit, string> NomProduits = new Dictionary<EnumProduit, string>
        {
            { EnumProduit.MYREPORT, "Reporting" },
            { EnumProduit.NetReporting, "Center" },
            { EnumProduit.Center, "Center" },
            { EnumProduit.CENTERv2, "Center" },
            { EnumProduit.MyCenter, "Center" },
            { EnumProduit.CENTRALEJADE, "Center" },
            { EnumProduit.Administration, "Center" },
        };
    }
}
