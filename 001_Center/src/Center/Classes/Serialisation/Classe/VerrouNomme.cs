/*
 * Extends the license lock with login names. They are kept as one string joined by
 * Separateur.Minus, added to the saved pairs through the SaveState hook, and read back from the
 * configuration text during CheckLicense.
 */
namespace Center.Classes.Serialisation.Classe
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Center.Classes.Serialisation.MyEnum;
    using MyGlobal.FW.Helper;

    public sealed class VerrouNomme : Verrou
    {
        #region Fields

        private string _logins;

        #endregion Fields

        #region Constructors

        public VerrouNomme(EnumProduitCenter produit)
            : base(produit)
        {
        }

        #endregion Constructors

        #region Properties

        public string[] Logins
        {
            // An unset or empty value gives an empty array, not null.
            get { return string.IsNullOrEmpty(_logins) ? new string[0] : _logins.Split(new[] { Separateur.Minus }, StringSplitOptions.None); }
            // Aggregate throws InvalidOperationException for an empty array. A login containing
            // the separator comes back split into separate entries on the next read.
            set { _logins = value.Aggregate((item1, item2) => item1 + Separateur.Minus + item2); }
        }

        #endregion Properties

        #region Methods

        protected override void SauverDonneesEnfants(List<KeyValuePair<string, string>> liste)
        {
            base.SauverDonneesEnfants(liste);
            // Added after the base entries, under the key "Logins", so it is saved in the same
            // write.
            liste.Add(new KeyValuePair<string, string>("Logins", _logins));
        }

        protected override void ChargerDonneesEnfants(string content)
        {
            base.ChargerDonneesEnfants(content);
            _logins = RegexHelper.LireValeur("Logins", content);
        }
        #endregion Methods
    }
}
