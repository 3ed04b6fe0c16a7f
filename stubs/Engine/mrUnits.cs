// Stand-in for the report engine's unit-level routines and variables (mrCommun, mrEditeur,
// mrProjet, mrMasque, ULangue): only the members that the site calls.
namespace mrCommun.Units
{
    public static class mrCommun
    {
        /// <summary>The engine's log file.</summary>
        public static string mrCommun_CheminJournal { get; set; }
    }
}

namespace mrEditeur.Units
{
    public static class mrEditeur
    {
        public static string QuelEditeur { get; private set; }

        public static void InitialiserQuelEditeur(string nomEditeur)
        {
            QuelEditeur = nomEditeur;
        }
    }
}

namespace mrProjet.Units
{
    public static class mrProjet
    {
        public static mrConstante.TProduitType QuelProduit { get; set; }
    }
}

namespace mrMasque.Units
{
    public static class mrMasque
    {
        /// <summary>Whether the display masks have been loaded (TmrHelperWeb.ChargerMasqueAffichageWeb).</summary>
        public static bool mrMasque_IsMasqueAffichageCharged { get; set; }
    }
}

namespace ULangue
{
    /// <summary>The engine's language holder: 1 is French, 2 any other language.</summary>
    public class TfLangue
    {
        public TfLangue(object owner)
        {
        }

        public TsiLang siLang { get; } = new TsiLang();
    }

    public class TsiLang
    {
        public int ActiveLanguage { get; set; } = 1;
    }
}

namespace ULangue.Units
{
    public static class ULangue
    {
        public static TfLangue fLangue { get; set; }
    }
}
