/*
 * Models a profile record made of an id, a publisher string, a one-letter product code, a range
 * string and a count. It also maps product letters to translated labels through a static table.
 * The string-based constructors pass through InitialiserProfil, which keeps only the text after
 * the first slash in each part. ChampsFormate renders the fields with the format set on the
 * profile, or with a fixed layout when none is set. Value and Text expose the id and the product
 * label for list binding.
 */
namespace Center.Classes.Serialisation.Classe
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Center.Classes.Serialisation.MyEnum;

    /// <summary>
    /// Classe représentant un profil
    /// </summary>
    public class Profil
    {
        #region Fields

        private long _id;
        private string _editeur;
        private char _produit;
        private string _gamme;
        private int _nombre;

        private string _format;

        /// <summary>
        /// Lookup from product letter to its translated label. The static constructor fills it once
        /// with two entries, 'a' and 'n'.
        /// </summary>
        private static readonly Dictionary<char, string> _supportedProducts;

        #endregion Fields

        #region Constructors

        static Profil()
        {
            Dictionary<char, string> supportedProducts = new Dictionary<char, string>();
            supportedProducts.Add('a', MyGlobal.Traduction.rs_ProductAcces);
            supportedProducts.Add('n', MyGlobal.Traduction.rs_ProductAccesNamed);        
            _supportedProducts = supportedProducts;
        }

        public Profil(string input, string format)
        {
            // Splitting keeps empty entries, so each field stays at a fixed position. Input with
            // fewer than five parts makes the indexing below throw IndexOutOfRangeException. The
            // parts no longer contain slashes, so InitialiserProfil keeps each one whole.
            var strings = input.Split(new[] { Separateur.Slash }, StringSplitOptions.None);
            InitialiserProfil(strings[0], strings[1], strings[2], strings[3], strings[4]);
            _format = format;
        }

        /// <summary>
        /// _format stays null here, so ChampsFormate uses its fixed layout until Format is set.
        /// </summary>
        public Profil(string id, string editeur, string produit, string gamme, string nombre)
        {
            InitialiserProfil(id, editeur, produit, gamme, nombre);
        }

        /// <summary>
        /// The typed values are stored as given, with no parsing or prefix stripping.
        /// </summary>
        public Profil(long id, string editeur, char produit, string gamme, int nombre)
        {
            _id = id;
            _editeur = editeur;
            _produit = produit;
            _gamme = gamme;
            _nombre = nombre;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Builds a new list on each call, in the dictionary's enumeration order.
        /// </summary>
        public static List<string> LibellesProduits
        {
            get { return _supportedProducts.Values.ToList(); }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// SingleOrDefault throws InvalidOperationException if the predicate matches more than one
        /// entry. With no match it yields the default pair, which is compared against
        /// default(KeyValuePair) and returned as a null char?.
        /// </summary>
        public static char? GetLetterProductFromTest(Func<KeyValuePair<char, string>, bool> test)
        {
            var release = _supportedProducts.SingleOrDefault(test);
            return release.Equals(default(KeyValuePair<char, string>)) ? new char?() : release.Key;
        }

        /// <summary>
        /// An unknown letter gives null instead of throwing. Text then returns null, and
        /// ChampsFormate prints nothing for the label.
        /// </summary>
        public static string GetLibelleProduit(char cle)
        {
            return _supportedProducts.ContainsKey(cle) ? _supportedProducts[cle] : null;
        }

        #endregion Methods

        #region  Properties

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Format", Justification = "Requiert pour Target-Process_et_IndepAssy")]
        public string Format
        {
            get
            {
                return _format;
            }
            set
            {
                _format = value;
            }
        }

        public string ChampsFormate
        {
            // A custom format receives id, publisher, product label, range and count as
            // placeholders {0} to {4}, in that order. A placeholder above {4} makes String.Format
            // throw FormatException.
            get { return (String.IsNullOrEmpty(_format)) ? String.Format("Id = [[{0}]] Editeur = [[{1}]] Produit = [[{2}]] Gamme = [[{3}]] Nombre = [[{4}]]", _id, _editeur, GetLibelleProduit(_produit), _gamme, _nombre) : String.Format(_format, _id, _editeur, GetLibelleProduit(_produit), _gamme, _nombre); }
        }

        public long Id
        {
            get { return _id; }
        }

        /// <summary>The value of the profile in a list (its id).</summary>
        public string Value
        {
            get { return _id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        }

        /// <summary>The text of the profile in a list (its product's label).</summary>
        public string Text
        {
            get { return GetLibelleProduit(_produit); }
        }

        public string Editeur
        {
            get { return _editeur; }
        }

        public char Produit
        {
            get { return _produit; }
        }

        public string Gamme
        {
            get { return _gamme; }
        }

        public int Nombre
        {
            get { return _nombre; }
        }

        #endregion Properties

        /// <summary>
        /// Example: "id/42" gives an id of 42. A part with no slash makes IndexOf return -1, so
        /// Substring(0) keeps the whole text. Non-numeric id or count text throws FormatException,
        /// and the product text must be exactly one character for Char.Parse.
        /// </summary>
        private void InitialiserProfil(string id, string editeur, string produit, string gamme, string nombre)
        {
            _id = Int64.Parse(id.Substring(id.IndexOf(Separateur.Slash, StringComparison.Ordinal) + 1));
            _editeur = editeur.Substring(editeur.IndexOf(Separateur.Slash, StringComparison.Ordinal) + 1);
            _produit = Char.Parse(produit.Substring(produit.IndexOf(Separateur.Slash, StringComparison.Ordinal) + 1));
            _gamme = gamme.Substring(gamme.IndexOf(Separateur.Slash, StringComparison.Ordinal) + 1);
            _nombre = Int32.Parse(nombre.Substring(nombre.IndexOf(Separateur.Slash, StringComparison.Ordinal) + 1));
        }
    }
}
