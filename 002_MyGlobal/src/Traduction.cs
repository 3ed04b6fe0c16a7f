/*
 * Maps fixed resource keys to localized strings. Each rs_ property passes its own key and the
 * culture returned by StringResources.GetCulture() to GetRessource. GetRessource asks the manager
 * from StringResources.GetResourceManager() for the string and substitutes "RNF=" plus the key
 * when the lookup gives null or an empty string. ChangerCulture is where the language changes: it
 * hands the new culture to StringResources.SetCulture, which is where the properties read their
 * culture from, and it also sets the calling thread's UI culture. Nothing is cached, so every
 * property read does a fresh lookup and reflects the latest culture, and no property ever returns
 * null.
 */
using System;
using System.Globalization;
using System.Resources;
using System.Threading;

namespace MyGlobal
{
    /// <summary>
    /// Holds no fields of its own. The culture and the resource manager both live in
    /// StringResources, so this class only routes calls, and all the state it depends on is kept
    /// there.
    /// </summary>
    public static class Traduction
    {
        /// <summary>
        /// Changes two separate settings. The first is the culture kept by StringResources, which
        /// every rs_ property reads through GetCulture. The second is the current thread's
        /// CurrentUICulture, which affects only the calling thread and any code that consults it.
        /// Setting only the thread culture would leave the properties in the old language, because
        /// none of them reads CurrentUICulture. Other threads keep their own UI culture. A null
        /// argument is not checked here; it reaches SetCulture first and then the thread
        /// assignment.
        /// </summary>
        public static void ChangerCulture(CultureInfo ci)
        {
            // Runs before the thread assignment. If that assignment throws, for example on a null
            // culture, which CurrentUICulture rejects, StringResources has already taken the new
            // value.
            StringResources.SetCulture(ci);
            // This is a per-thread setting. Work already running on other threads keeps the UI
            // culture it had before this call.
            Thread.CurrentThread.CurrentUICulture = ci;
        }

        /// <summary>
        /// The single lookup point behind every rs_ property. It can also be called directly with
        /// any key and culture, such as a key built at run time. Because the culture is an argument
        /// rather than read from shared state, a caller can fetch one string in another language
        /// without calling ChangerCulture and without disturbing the culture the properties use.
        /// </summary>
        public static string GetRessource(string nomRessource, CultureInfo ci)
        {
            // The manager is fetched again on every call rather than kept in a field, so whatever
            // StringResources returns at that moment is the one queried.
            string retourRessource = StringResources.GetResourceManager().GetString(nomRessource, ci);
            // Null (no entry found) and "" (an entry with an empty value) are handled alike: both
            // fall through to the marker. A deliberately blank translation can therefore never be
            // returned by this method.
            if (string.IsNullOrEmpty(retourRessource))
            {
                // The marker keeps the key visible instead of showing nothing. For example,
                // nomRessource = "Annuler" with no entry returns "RNF=Annuler". Code that needs to
                // detect a missing string can test for the "RNF=" prefix; a real translation that
                // happened to start with those four characters would look the same.
                return "RNF=" + nomRessource;
            }

            // Any non-empty value is returned exactly as stored, including one made only of
            // spaces. No trimming, formatting or caching is applied here.
            return retourRessource;
        }

      /// <summary>
      /// Unlike the usual "rs_ plus key" pattern, this key begins with an underscore that the
      /// property name drops. rs_10PourcentMoinsElevees reads "_10PourcentMoinsElevees", so a
      /// missing entry shows as "RNF=_10PourcentMoinsElevees", which is 4 + 23 = 27 characters.
      /// </summary>
      public static string rs_10PourcentMoinsElevees => GetRessource("_10PourcentMoinsElevees", StringResources.GetCulture());

      /// <summary>
      /// Same leading-underscore form as the property above. The resource entry must be named
      /// "_10PourcentPlusElevees" with the underscore, or this getter yields the marker.
      /// </summary>
      public static string rs_10PourcentPlusElevees => GetRessource("_10PourcentPlusElevees", StringResources.GetCulture());

      /// <summary>
      /// Key "_10ValeursMoinsElevees" is 22 characters, so a failed lookup returns a 26-character
      /// marker: 4 for "RNF=" plus 22 for the key.
      /// </summary>
      public static string rs_10ValeursMoinsElevees => GetRessource("_10ValeursMoinsElevees", StringResources.GetCulture());

      /// <summary>
      /// The last of the four keys here that start with an underscore. From the next property on,
      /// the name after "rs_" and the string literal are written the same way.
      /// </summary>
      public static string rs_10ValeursPlusElevees => GetRessource("_10ValeursPlusElevees", StringResources.GetCulture());

      /// <summary>
      /// Evaluated on every access, because an expression-bodied property has no backing field.
      /// After ChangerCulture, the next read of rs_About already uses the new culture; a value
      /// copied into a variable earlier keeps the old text.
      /// </summary>
      public static string rs_About => GetRessource("About", StringResources.GetCulture());

      /// <summary>
      /// A missing or empty "Abs" entry gives "RNF=Abs", which is 7 characters: the 4-character
      /// prefix plus the 3-character key.
      /// </summary>
      public static string rs_Abs => GetRessource("Abs", StringResources.GetCulture());

      /// <summary>
      /// Each read performs three calls: GetCulture, GetResourceManager and GetString. Code that
      /// shows rs_Accueil many times under one culture can read it once into a local.
      /// </summary>
      public static string rs_Accueil => GetRessource("Accueil", StringResources.GetCulture());

      /// <summary>
      /// The key is a string literal, not derived from the property name. Renaming the property
      /// leaves the lookup on "ACoteDuListing", and renaming the resource entry requires editing
      /// this literal.
      /// </summary>
      public static string rs_ACoteDuListing => GetRessource("ACoteDuListing", StringResources.GetCulture());

      /// <summary>
      /// "Actif", "Active" (below) and "IsActif" further down are three distinct keys, each needing
      /// its own entry per culture. Filling one does not supply the others.
      /// </summary>
      public static string rs_Actif => GetRessource("Actif", StringResources.GetCulture());

      /// <summary>
      /// Pairs with rs_DesactivationReussi further down; the two keys are independent, so a culture
      /// can have one translated and show the "RNF=" marker for the other.
      /// </summary>
      public static string rs_ActivationReussi => GetRessource("ActivationReussi", StringResources.GetCulture());

      /// <summary>
      /// Separate key from "Actif" above. If the entry for "Active" is missing, only this property
      /// shows "RNF=Active"; rs_Actif is unaffected.
      /// </summary>
      public static string rs_Active => GetRessource("Active", StringResources.GetCulture());

      /// <summary>
      /// If the "ActiverModeDebug" entry exists but its value is empty, GetRessource still returns
      /// "RNF=ActiverModeDebug", because empty and missing are treated the same.
      /// </summary>
      public static string rs_ActiverModeDebug => GetRessource("ActiverModeDebug", StringResources.GetCulture());

      /// <summary>
      /// "Actualiser" and "ActualiserListe" on the next property are different keys; a shared
      /// prefix does not cause one to fall back to the other.
      /// </summary>
      public static string rs_Actualiser => GetRessource("Actualiser", StringResources.GetCulture());

      public static string rs_ActualiserListe => GetRessource("ActualiserListe", StringResources.GetCulture());

      /// <summary>
      /// Key length 28 (Actualiser 10 + Structure 9 + Reporting 9), so the fallback
      /// "RNF=ActualiserStructureReporting" is 32 characters.
      /// </summary>
      public static string rs_ActualiserStructureReporting => GetRessource("ActualiserStructureReporting", StringResources.GetCulture());

      /// <summary>
      /// "AddActivationKey" and "AddDesActivationKey" on the next property differ by three letters
      /// inside the name; each is looked up exactly as written.
      /// </summary>
      public static string rs_AddActivationKey => GetRessource("AddActivationKey", StringResources.GetCulture());

      public static string rs_AddDesActivationKey => GetRessource("AddDesActivationKey", StringResources.GetCulture());

      /// <summary>
      /// The word order differs from rs_DeleteLoginInput further down ("AddInputLogin" versus
      /// "DeleteLoginInput"), so the two entries cannot be named by one pattern.
      /// </summary>
      public static string rs_AddInputLogin => GetRessource("AddInputLogin", StringResources.GetCulture());

      /// <summary>
      /// "Addition" and "AdditionTypeRetourImpossible" are looked up separately; the longer key
      /// never reuses the shorter one's text.
      /// </summary>
      public static string rs_Addition => GetRessource("Addition", StringResources.GetCulture());

      public static string rs_AdditionTypeRetourImpossible => GetRessource("AdditionTypeRetourImpossible", StringResources.GetCulture());

      /// <summary>
      /// Distinct from rs_ApplyTag further down. Both keys begin with an English verb and are
      /// resolved the same way as the French-named keys.
      /// </summary>
      public static string rs_AddTag => GetRessource("AddTag", StringResources.GetCulture());

      /// <summary>
      /// One of three separate keys starting with "Adresse" (Destinataire, Expediteur,
      /// ServeurSMTP). Each fails to its own marker, such as "RNF=AdresseDestinataireInvalide".
      /// </summary>
      public static string rs_AdresseDestinataireInvalide => GetRessource("AdresseDestinataireInvalide", StringResources.GetCulture());

      public static string rs_AdresseExpediteurInvalide => GetRessource("AdresseExpediteurInvalide", StringResources.GetCulture());

      public static string rs_AdresseServeurSMTPInvalide => GetRessource("AdresseServeurSMTPInvalide", StringResources.GetCulture());

      /// <summary>
      /// "ADroite" is separate from "AlignerADroite" further down; the resource file needs both
      /// entries for both properties to avoid the "RNF=" marker.
      /// </summary>
      public static string rs_ADroite => GetRessource("ADroite", StringResources.GetCulture());

      /// <summary>
      /// Read through the same path as every other property: the culture comes from
      /// StringResources.GetCulture(), never from the thread's CurrentUICulture.
      /// </summary>
      public static string rs_AffecterNonFiltre => GetRessource("AffecterNonFiltre", StringResources.GetCulture());

      /// <summary>
      /// "Affichage" is a prefix of several keys that follow ("AffichageDuTableau",
      /// "AffichageSur…"), but each lookup is by exact key, so no entry serves another.
      /// </summary>
      public static string rs_Affichage => GetRessource("Affichage", StringResources.GetCulture());

      public static string rs_AffichageDuTableau => GetRessource("AffichageDuTableau", StringResources.GetCulture());

      /// <summary>
      /// Digits are part of the key: "AffichageSur1Cellule" must appear in the resource file with
      /// the "1" in the same position.
      /// </summary>
      public static string rs_AffichageSur1Cellule => GetRessource("AffichageSur1Cellule", StringResources.GetCulture());

      /// <summary>
      /// Differs from the next key only in "Colonnes" versus "Lignes"; the two entries are
      /// independent.
      /// </summary>
      public static string rs_AffichageSur2Colonnes => GetRessource("AffichageSur2Colonnes", StringResources.GetCulture());

      public static string rs_AffichageSur2Lignes => GetRessource("AffichageSur2Lignes", StringResources.GetCulture());

      /// <summary>
      /// "Afficher" is the shortest of the keys beginning with that word; a missing entry returns
      /// "RNF=Afficher", 12 characters.
      /// </summary>
      public static string rs_Afficher => GetRessource("Afficher", StringResources.GetCulture());

      public static string rs_AfficherAlerteEnTete => GetRessource("AfficherAlerteEnTete", StringResources.GetCulture());

      public static string rs_AfficherBanniere => GetRessource("AfficherBanniere", StringResources.GetCulture());

      /// <summary>
      /// The key keeps its trailing "HTML5", digit included, so the entry must be named
      /// "AfficherGraphiqueHTML5" exactly.
      /// </summary>
      public static string rs_AfficherGraphiqueHTML5 => GetRessource("AfficherGraphiqueHTML5", StringResources.GetCulture());

      public static string rs_AfficherImageBody => GetRessource("AfficherImageBody", StringResources.GetCulture());

      public static string rs_AfficherImagePage => GetRessource("AfficherImagePage", StringResources.GetCulture());

      public static string rs_AfficherLeChamp => GetRessource("AfficherLeChamp", StringResources.GetCulture());

      /// <summary>
      /// The first of four "AfficherLeLibelleDes…" keys (Champs, Colonnes, Indicateurs, Lignes).
      /// Each needs its own translation per culture.
      /// </summary>
      public static string rs_AfficherLeLibelleDesChamps => GetRessource("AfficherLeLibelleDesChamps", StringResources.GetCulture());

      public static string rs_AfficherLeLibelleDesColonnes => GetRessource("AfficherLeLibelleDesColonnes", StringResources.GetCulture());

      public static string rs_AfficherLeLibelleDesIndicateurs => GetRessource("AfficherLeLibelleDesIndicateurs", StringResources.GetCulture());

      public static string rs_AfficherLeLibelleDesLignes => GetRessource("AfficherLeLibelleDesLignes", StringResources.GetCulture());

      /// <summary>
      /// "AfficherLesOccurencesSansValeurs" here and "AfficherOccurencesSansValeur" further down
      /// are different keys, with and without "Les" and the final "s". Neither falls back to the
      /// other.
      /// </summary>
      public static string rs_AfficherLesOccurencesSansValeurs => GetRessource("AfficherLesOccurencesSansValeurs", StringResources.GetCulture());

      public static string rs_AfficherListeProjets => GetRessource("AfficherListeProjets", StringResources.GetCulture());

      public static string rs_AfficherLogo => GetRessource("AfficherLogo", StringResources.GetCulture());

      /// <summary>
      /// Second spelling of a similar message (see rs_AfficherLesOccurencesSansValeurs). Callers
      /// reading this property get only the "AfficherOccurencesSansValeur" entry.
      /// </summary>
      public static string rs_AfficherOccurencesSansValeur => GetRessource("AfficherOccurencesSansValeur", StringResources.GetCulture());

      public static string rs_AfficherOngletDiffusion => GetRessource("AfficherOngletDiffusion", StringResources.GetCulture());

      public static string rs_AfficherOngletReporting => GetRessource("AfficherOngletReporting", StringResources.GetCulture());

      /// <summary>
      /// Singular "AfficherValeur" here and plural "AfficherValeurs" further down are two entries;
      /// deleting one leaves only its own property showing the marker.
      /// </summary>
      public static string rs_AfficherValeur => GetRessource("AfficherValeur", StringResources.GetCulture());

      public static string rs_AfficherValeurFiltreAutomatique => GetRessource("AfficherValeurFiltreAutomatique", StringResources.GetCulture());

      public static string rs_AfficherValeurs => GetRessource("AfficherValeurs", StringResources.GetCulture());

      /// <summary>
      /// Like every getter here, this is read-only, with no setter. The text can only change
      /// through the resource entry or the culture held by StringResources.
      /// </summary>
      public static string rs_AfficherXMLGraphique => GetRessource("AfficherXMLGraphique", StringResources.GetCulture());

      /// <summary>
      /// Counterpart of rs_ADroite. "AGauche" and "AlignerAGauche" are also separate keys.
      /// </summary>
      public static string rs_AGauche => GetRessource("AGauche", StringResources.GetCulture());

      /// <summary>
      /// "Agregation" begins three keys (Agregation, AgregationGenerale,
      /// AgregationGererParLeTableur). A culture missing only the first shows "RNF=Agregation" here
      /// while the others still resolve.
      /// </summary>
      public static string rs_Agregation => GetRessource("Agregation", StringResources.GetCulture());

      public static string rs_AgregationGenerale => GetRessource("AgregationGenerale", StringResources.GetCulture());

      public static string rs_AgregationGererParLeTableur => GetRessource("AgregationGererParLeTableur", StringResources.GetCulture());

      /// <summary>
      /// If StringResources.GetCulture() returns a culture with no entry for "Aide", the result
      /// depends entirely on what the manager's GetString returns for that culture. Only a null or
      /// empty result turns into "RNF=Aide".
      /// </summary>
      public static string rs_Aide => GetRessource("Aide", StringResources.GetCulture());

      public static string rs_AideLargeurFixeContenu => GetRessource("AideLargeurFixeContenu", StringResources.GetCulture());

      public static string rs_AideLargeurFixeTitre => GetRessource("AideLargeurFixeTitre", StringResources.GetCulture());

      /// <summary>
      /// Pairs with rs_AjoutFin further down; the keys "AjoutDebut" and "AjoutFin" are looked up
      /// independently.
      /// </summary>
      public static string rs_AjoutDebut => GetRessource("AjoutDebut", StringResources.GetCulture());

      /// <summary>
      /// "Ajouter" is the base of the long run of "Ajouter…" keys that follows; none of those
      /// longer keys reads this entry.
      /// </summary>
      public static string rs_Ajouter => GetRessource("Ajouter", StringResources.GetCulture());

      public static string rs_AjouterAlerte => GetRessource("AjouterAlerte", StringResources.GetCulture());

      public static string rs_AjouterChamp => GetRessource("AjouterChamp", StringResources.GetCulture());

      /// <summary>
      /// The key ends in "Calculed" as written; the entry must match that spelling or this property
      /// returns "RNF=AjouterChampCalculed".
      /// </summary>
      public static string rs_AjouterChampCalculed => GetRessource("AjouterChampCalculed", StringResources.GetCulture());

      public static string rs_AjouterChampListing => GetRessource("AjouterChampListing", StringResources.GetCulture());

      public static string rs_AjouterChampModele => GetRessource("AjouterChampModele", StringResources.GetCulture());

      public static string rs_AjouterCube => GetRessource("AjouterCube", StringResources.GetCulture());

      public static string rs_AjouterDiffusion => GetRessource("AjouterDiffusion", StringResources.GetCulture());

      public static string rs_AjouterDossier => GetRessource("AjouterDossier", StringResources.GetCulture());

      public static string rs_AjouterExcel => GetRessource("AjouterExcel", StringResources.GetCulture());

      public static string rs_AjouterFichier => GetRessource("AjouterFichier", StringResources.GetCulture());

      public static string rs_AjouterGroupe => GetRessource("AjouterGroupe", StringResources.GetCulture());

      /// <summary>
      /// "AjouterMySystemLocal" and "AjouterMySystemTCPIP" on the next property are distinct from
      /// "SourceMySystemLocal" and "SourceMySystemTCPIP" further down; four entries in all.
      /// </summary>
      public static string rs_AjouterMySystemLocal => GetRessource("AjouterMySystemLocal", StringResources.GetCulture());

      public static string rs_AjouterMySystemTCPIP => GetRessource("AjouterMySystemTCPIP", StringResources.GetCulture());

      /// <summary>
      /// "AjouterProjet" here and "AjoutProjet" a few properties below are two keys, so both must
      /// exist to avoid the marker on either.
      /// </summary>
      public static string rs_AjouterProjet => GetRessource("AjouterProjet", StringResources.GetCulture());

      public static string rs_AjouterSymbole => GetRessource("AjouterSymbole", StringResources.GetCulture());

      public static string rs_AjoutFin => GetRessource("AjoutFin", StringResources.GetCulture());

      /// <summary>
      /// Separate from rs_AjouterProjet above: the key is "AjoutProjet", without "er".
      /// </summary>
      public static string rs_AjoutProjet => GetRessource("AjoutProjet", StringResources.GetCulture());

      /// <summary>
      /// Uses "Colonne" and, on the next property, "Ligne". The matching removal keys further down
      /// are "RetraitSparklineColonne" and "RetraitSparklineLine", each looked up exactly as
      /// written.
      /// </summary>
      public static string rs_AjoutSparklineColonne => GetRessource("AjoutSparklineColonne", StringResources.GetCulture());

      public static string rs_AjoutSparklineLigne => GetRessource("AjoutSparklineLigne", StringResources.GetCulture());

      /// <summary>
      /// "…DeColonnesALaMaj" and "…DeLignesALaMaj" on the next property are separate entries; their
      /// shared wording does not link them.
      /// </summary>
      public static string rs_AjoutSuppressionDeColonnesALaMaj => GetRessource("AjoutSuppressionDeColonnesALaMaj", StringResources.GetCulture());

      public static string rs_AjoutSuppressionDeLignesALaMaj => GetRessource("AjoutSuppressionDeLignesALaMaj", StringResources.GetCulture());

      /// <summary>
      /// Related keys further down ("RenommerTriFixeValeur", "SupprimerTriFixeValeur") are separate
      /// lookups; only this one reads "AjoutTriFixeValeur".
      /// </summary>
      public static string rs_AjoutTriFixeValeur => GetRessource("AjoutTriFixeValeur", StringResources.GetCulture());

      /// <summary>
      /// "Alerte" starts a group of keys (AlerteBarre, AlerteDeuxPoints, AlerteIcone, AlerteNuance,
      /// AlerteSurbrillance, AlerteValeur). Each resolves on its own.
      /// </summary>
      public static string rs_Alerte => GetRessource("Alerte", StringResources.GetCulture());

      public static string rs_AlerteBarre => GetRessource("AlerteBarre", StringResources.GetCulture());

      /// <summary>
      /// The key's text is returned unchanged. Any trailing punctuation the translation includes
      /// comes from the resource entry, not from this code.
      /// </summary>
      public static string rs_AlerteDeuxPoints => GetRessource("AlerteDeuxPoints", StringResources.GetCulture());

      public static string rs_AlerteIcone => GetRessource("AlerteIcone", StringResources.GetCulture());

      public static string rs_AlerteNuance => GetRessource("AlerteNuance", StringResources.GetCulture());

      public static string rs_AlerteSurbrillance => GetRessource("AlerteSurbrillance", StringResources.GetCulture());

      public static string rs_AlerteValeur => GetRessource("AlerteValeur", StringResources.GetCulture());

      /// <summary>
      /// "Alignement" and "AlignementDesIndicateurs" on the next property are two lookups; the
      /// culture is read again for each.
      /// </summary>
      public static string rs_Alignement => GetRessource("Alignement", StringResources.GetCulture());

      public static string rs_AlignementDesIndicateurs => GetRessource("AlignementDesIndicateurs", StringResources.GetCulture());

      /// <summary>
      /// One of five "Aligner…" keys (ADroite, AGauche, AuMilieu, EnBas, EnHaut), separate from the
      /// shorter "ADroite", "AGauche", "EnBas" and "EnHaut" keys elsewhere.
      /// </summary>
      public static string rs_AlignerADroite => GetRessource("AlignerADroite", StringResources.GetCulture());

      public static string rs_AlignerAGauche => GetRessource("AlignerAGauche", StringResources.GetCulture());

      public static string rs_AlignerAuMilieu => GetRessource("AlignerAuMilieu", StringResources.GetCulture());

      public static string rs_AlignerEnBas => GetRessource("AlignerEnBas", StringResources.GetCulture());

      public static string rs_AlignerEnHaut => GetRessource("AlignerEnHaut", StringResources.GetCulture());

      /// <summary>
      /// An English-worded key, resolved exactly like the French-worded ones; the culture alone
      /// decides which language the returned text is in.
      /// </summary>
      public static string rs_AllDocuments => GetRessource("AllDocuments", StringResources.GetCulture());

      public static string rs_Alphanumerique => GetRessource("Alphanumerique", StringResources.GetCulture());

      /// <summary>
      /// The key uses "MotdePasse" with a lower-case "d", as do several keys further down, while
      /// "MotDePasseVide" uses an upper-case "D". Each literal must match its entry exactly.
      /// </summary>
      public static string rs_AncienMotdePasse => GetRessource("AncienMotdePasse", StringResources.GetCulture());

      public static string rs_AncienMotdePasseVide => GetRessource("AncienMotdePasseVide", StringResources.GetCulture());

      /// <summary>
      /// "And" and "Et" further down are both keys with their own entries; this getter reads only
      /// "And".
      /// </summary>
      public static string rs_And => GetRessource("And", StringResources.GetCulture());

      /// <summary>
      /// Separate from rs_English further down. The returned text is whatever the current culture's
      /// "Anglais" entry holds, not a fixed language name.
      /// </summary>
      public static string rs_Anglais => GetRessource("Anglais", StringResources.GetCulture());

      public static string rs_Annee => GetRessource("Annee", StringResources.GetCulture());

      public static string rs_Annuelle => GetRessource("Annuelle", StringResources.GetCulture());

      /// <summary>
      /// A missing "Annuler" entry returns "RNF=Annuler", 11 characters, which is the example
      /// traced in GetRessource.
      /// </summary>
      public static string rs_Annuler => GetRessource("Annuler", StringResources.GetCulture());

      public static string rs_AnnulerModification => GetRessource("AnnulerModification", StringResources.GetCulture());

      public static string rs_Apercu => GetRessource("Apercu", StringResources.GetCulture());

      /// <summary>
      /// The digits "15" are part of the key "Apercu15Lignes"; the translation's text is returned
      /// as stored.
      /// </summary>
      public static string rs_Apercu15Lignes => GetRessource("Apercu15Lignes", StringResources.GetCulture());

      /// <summary>
      /// A missing entry returns "RNF=API", 7 characters. All-capital keys are looked up with the
      /// same exact string as any other.
      /// </summary>
      public static string rs_API => GetRessource("API", StringResources.GetCulture());

      public static string rs_AppliqueAux => GetRessource("AppliqueAux", StringResources.GetCulture());

      public static string rs_Appliquer => GetRessource("Appliquer", StringResources.GetCulture());

      public static string rs_AppliquerFormat => GetRessource("AppliquerFormat", StringResources.GetCulture());

      public static string rs_AppliquerFormatExecution => GetRessource("AppliquerFormatExecution", StringResources.GetCulture());

      public static string rs_AppliquerTotaux => GetRessource("AppliquerTotaux", StringResources.GetCulture());

      /// <summary>
      /// Counterpart of rs_AddTag, with key "ApplyTag"; the two entries are independent.
      /// </summary>
      public static string rs_ApplyTag => GetRessource("ApplyTag", StringResources.GetCulture());

      /// <summary>
      /// Each access re-reads the culture. A value fetched just before ChangerCulture and one
      /// fetched just after can differ.
      /// </summary>
      public static string rs_Arreter => GetRessource("Arreter", StringResources.GetCulture());

      public static string rs_AssistantFichier => GetRessource("AssistantFichier", StringResources.GetCulture());

      public static string rs_Attributs => GetRessource("Attributs", StringResources.GetCulture());

      /// <summary>
      /// "Aucun" here and "Aucune" on the next property are two distinct keys, each needing its own
      /// entry.
      /// </summary>
      public static string rs_Aucun => GetRessource("Aucun", StringResources.GetCulture());

      public static string rs_Aucune => GetRessource("Aucune", StringResources.GetCulture());

      public static string rs_AucuneBordure => GetRessource("AucuneBordure", StringResources.GetCulture());

      public static string rs_AucuneCouleur => GetRessource("AucuneCouleur", StringResources.GetCulture());

      /// <summary>
      /// A long key; the fallback text is "RNF=" followed by all 38 characters of
      /// "AucuneValeurNecessairePourCetOperateur".
      /// </summary>
      public static string rs_AucuneValeurNecessairePourCetOperateur => GetRessource("AucuneValeurNecessairePourCetOperateur", StringResources.GetCulture());

      public static string rs_AucunLoginComWeb => GetRessource("AucunLoginComWeb", StringResources.GetCulture());

      public static string rs_AucunProjet => GetRessource("AucunProjet", StringResources.GetCulture());

      /// <summary>
      /// The key "AujourdHui" has no apostrophe, so the resource entry must be named without one.
      /// </summary>
      public static string rs_AujourdHui => GetRessource("AujourdHui", StringResources.GetCulture());

      public static string rs_AuMoinsUnChampIndicateurPresent => GetRessource("AuMoinsUnChampIndicateurPresent", StringResources.GetCulture());

      public static string rs_AuMoinsUnChampListingPresent => GetRessource("AuMoinsUnChampListingPresent", StringResources.GetCulture());

      public static string rs_Auteur => GetRessource("Auteur", StringResources.GetCulture());

      public static string rs_Automatique => GetRessource("Automatique", StringResources.GetCulture());

      public static string rs_Autre => GetRessource("Autre", StringResources.GetCulture());

      public static string rs_Autres => GetRessource("Autres", StringResources.GetCulture());

      /// <summary>
      /// The next property follows without a blank line; layout has no effect on lookup, and each
      /// getter stands alone.
      /// </summary>
      public static string rs_Avancees => GetRessource("Avancees", StringResources.GetCulture());
      public static string rs_Avertissement => GetRessource("Avertissement", StringResources.GetCulture());

      /// <summary>
      /// "Barre" starts a run of keys for bar entries (BarreBleuClair, BarreBleuFonce, BarreJaune,
      /// BarreRose, BarreRouge, BarreVert), each looked up on its own.
      /// </summary>
      public static string rs_Barre => GetRessource("Barre", StringResources.GetCulture());

      public static string rs_BarreBleuClair => GetRessource("BarreBleuClair", StringResources.GetCulture());

      public static string rs_BarreBleuFonce => GetRessource("BarreBleuFonce", StringResources.GetCulture());

      public static string rs_BarreJaune => GetRessource("BarreJaune", StringResources.GetCulture());

      public static string rs_BarreRose => GetRessource("BarreRose", StringResources.GetCulture());

      public static string rs_BarreRouge => GetRessource("BarreRouge", StringResources.GetCulture());

      public static string rs_BarreVert => GetRessource("BarreVert", StringResources.GetCulture());

      /// <summary>
      /// Only the text comes from this property; nothing here reaches or tests whatever the key
      /// names.
      /// </summary>
      public static string rs_BaseComWebInaccessible => GetRessource("BaseComWebInaccessible", StringResources.GetCulture());

      public static string rs_Bimestrielle => GetRessource("Bimestrielle", StringResources.GetCulture());

      /// <summary>
      /// "Booleen" and "BoolToStr" on the next property are different keys; the second is one of
      /// several function-name keys such as "DateToStr" and "FloatToStr".
      /// </summary>
      public static string rs_Booleen => GetRessource("Booleen", StringResources.GetCulture());

      public static string rs_BoolToStr => GetRessource("BoolToStr", StringResources.GetCulture());

      public static string rs_BordureRouge => GetRessource("BordureRouge", StringResources.GetCulture());

      public static string rs_Bordures => GetRessource("Bordures", StringResources.GetCulture());

      public static string rs_BorduresExterieures => GetRessource("BorduresExterieures", StringResources.GetCulture());

      /// <summary>
      /// One of four "ButtonChoix…" keys (ActiverProduit, ConfigAccesNommes, DesactiverProduit,
      /// Prolongation), each resolved separately.
      /// </summary>
      public static string rs_ButtonChoixActiverProduit => GetRessource("ButtonChoixActiverProduit", StringResources.GetCulture());

      public static string rs_ButtonChoixConfigAccesNommes => GetRessource("ButtonChoixConfigAccesNommes", StringResources.GetCulture());

      public static string rs_ButtonChoixDesactiverProduit => GetRessource("ButtonChoixDesactiverProduit", StringResources.GetCulture());

      public static string rs_ButtonChoixProlongation => GetRessource("ButtonChoixProlongation", StringResources.GetCulture());

      /// <summary>
      /// "ButtonDesactivation" and "ButtonDesactivationAuto" on the next property are two keys; the
      /// longer one does not fall back to the shorter.
      /// </summary>
      public static string rs_ButtonDesactivation => GetRessource("ButtonDesactivation", StringResources.GetCulture());

      public static string rs_ButtonDesactivationAuto => GetRessource("ButtonDesactivationAuto", StringResources.GetCulture());

      public static string rs_ButtonEnregistrement => GetRessource("ButtonEnregistrement", StringResources.GetCulture());

      public static string rs_ButtonEnregistrementAuto => GetRessource("ButtonEnregistrementAuto", StringResources.GetCulture());

      /// <summary>
      /// "Calcul" and "CalculDeuxPoints" on the next property are separate entries.
      /// </summary>
      public static string rs_Calcul => GetRessource("Calcul", StringResources.GetCulture());

      public static string rs_CalculDeuxPoints => GetRessource("CalculDeuxPoints", StringResources.GetCulture());

      /// <summary>
      /// An English function-style key; the returned string is the current culture's text for
      /// "Capitalize", or "RNF=Capitalize".
      /// </summary>
      public static string rs_Capitalize => GetRessource("Capitalize", StringResources.GetCulture());

      public static string rs_CaractereEchappement => GetRessource("CaractereEchappement", StringResources.GetCulture());

      public static string rs_CaseWhen => GetRessource("CaseWhen", StringResources.GetCulture());

      public static string rs_CasNonPrevu => GetRessource("CasNonPrevu", StringResources.GetCulture());

      /// <summary>
      /// A missing entry gives "RNF=Ceil", 8 characters.
      /// </summary>
      public static string rs_Ceil => GetRessource("Ceil", StringResources.GetCulture());

      public static string rs_CelaPeutPrendreQuelquesMinutes => GetRessource("CelaPeutPrendreQuelquesMinutes", StringResources.GetCulture());

      public static string rs_Cellule => GetRessource("Cellule", StringResources.GetCulture());

      public static string rs_CeMois => GetRessource("CeMois", StringResources.GetCulture());

      public static string rs_CenterAdministration => GetRessource("CenterAdministration", StringResources.GetCulture());

      public static string rs_CetteSemaine => GetRessource("CetteSemaine", StringResources.GetCulture());

      public static string rs_ChaineTexteNonValide => GetRessource("ChaineTexteNonValide", StringResources.GetCulture());

      /// <summary>
      /// "Champ" begins a group (ChampAgrege, ChampCalculed, ChampInitiaux, ChampListing,
      /// ChampModele, ChampReport, Champs). Each key is separate, including the plural "Champs".
      /// </summary>
      public static string rs_Champ => GetRessource("Champ", StringResources.GetCulture());

      public static string rs_ChampAgrege => GetRessource("ChampAgrege", StringResources.GetCulture());

      public static string rs_ChampCalculed => GetRessource("ChampCalculed", StringResources.GetCulture());

      public static string rs_ChampInitiaux => GetRessource("ChampInitiaux", StringResources.GetCulture());

      public static string rs_ChampListing => GetRessource("ChampListing", StringResources.GetCulture());

      public static string rs_ChampModele => GetRessource("ChampModele", StringResources.GetCulture());

      public static string rs_ChampReport => GetRessource("ChampReport", StringResources.GetCulture());

      public static string rs_Champs => GetRessource("Champs", StringResources.GetCulture());

      /// <summary>
      /// The first of many "Changer…" keys. Each reads the culture at the moment of access, so a
      /// screen built before ChangerCulture keeps the texts it already read.
      /// </summary>
      public static string rs_ChangerAgregation => GetRessource("ChangerAgregation", StringResources.GetCulture());

      public static string rs_ChangerBanniere => GetRessource("ChangerBanniere", StringResources.GetCulture());

      public static string rs_ChangerImageBody => GetRessource("ChangerImageBody", StringResources.GetCulture());

      public static string rs_ChangerImagePage => GetRessource("ChangerImagePage", StringResources.GetCulture());

      /// <summary>
      /// Even a key used for switching language is looked up in the current culture, so the text
      /// returned for "ChangerLangueAnglais" is in whatever language is active.
      /// </summary>
      public static string rs_ChangerLangueAnglais => GetRessource("ChangerLangueAnglais", StringResources.GetCulture());

      public static string rs_ChangerLangueFrancais => GetRessource("ChangerLangueFrancais", StringResources.GetCulture());

      public static string rs_ChangerLogo => GetRessource("ChangerLogo", StringResources.GetCulture());

      public static string rs_ChangerMasqueAffichage => GetRessource("ChangerMasqueAffichage", StringResources.GetCulture());

      public static string rs_ChangerNoOrdre => GetRessource("ChangerNoOrdre", StringResources.GetCulture());

      public static string rs_ChangerOperateurANDOR => GetRessource("ChangerOperateurANDOR", StringResources.GetCulture());

      public static string rs_ChangerOrdreTri => GetRessource("ChangerOrdreTri", StringResources.GetCulture());

      public static string rs_ChangerQualification => GetRessource("ChangerQualification", StringResources.GetCulture());

      public static string rs_ChangerSource => GetRessource("ChangerSource", StringResources.GetCulture());

      public static string rs_ChangerTri => GetRessource("ChangerTri", StringResources.GetCulture());

      public static string rs_ChangerTypeChamp => GetRessource("ChangerTypeChamp", StringResources.GetCulture());

      public static string rs_ChangerTypeReport => GetRessource("ChangerTypeReport", StringResources.GetCulture());

      /// <summary>
      /// A missing entry gives "RNF=Char", 8 characters.
      /// </summary>
      public static string rs_Char => GetRessource("Char", StringResources.GetCulture());

      public static string rs_ChargerLesDonnees => GetRessource("ChargerLesDonnees", StringResources.GetCulture());

      /// <summary>
      /// English-worded key "ChartNoData", resolved like the rest.
      /// </summary>
      public static string rs_ChartNoData => GetRessource("ChartNoData", StringResources.GetCulture());

      public static string rs_CheminDonneeExistePas => GetRessource("CheminDonneeExistePas", StringResources.GetCulture());

      public static string rs_CheminFichier => GetRessource("CheminFichier", StringResources.GetCulture());

      /// <summary>
      /// The key is "CheminMysSystem" as written; the entry must carry the same spelling to avoid
      /// the marker.
      /// </summary>
      public static string rs_CheminMysSystem => GetRessource("CheminMysSystem", StringResources.GetCulture());

      public static string rs_CheminProjet => GetRessource("CheminProjet", StringResources.GetCulture());

      public static string rs_CheminRenseigneInvalide => GetRessource("CheminRenseigneInvalide", StringResources.GetCulture());

      public static string rs_ChoixCouleur => GetRessource("ChoixCouleur", StringResources.GetCulture());

      public static string rs_ChoixDesSymboles => GetRessource("ChoixDesSymboles", StringResources.GetCulture());

      public static string rs_ChoixFichier => GetRessource("ChoixFichier", StringResources.GetCulture());

      public static string rs_ChoixLangue => GetRessource("ChoixLangue", StringResources.GetCulture());

      /// <summary>
      /// The key uses the short form "Chp"; "ChpIntrouvable" is what the resource file must
      /// contain.
      /// </summary>
      public static string rs_ChpIntrouvable => GetRessource("ChpIntrouvable", StringResources.GetCulture());

      public static string rs_ClasseurExcel => GetRessource("ClasseurExcel", StringResources.GetCulture());

      /// <summary>
      /// Six related keys follow: CleActivation and CleDesactivation, each with Invalide, NonValide
      /// and NonVide. "Invalide" and "NonValide" are separate entries.
      /// </summary>
      public static string rs_CleActivationInvalide => GetRessource("CleActivationInvalide", StringResources.GetCulture());

      public static string rs_CleActivationNonValide => GetRessource("CleActivationNonValide", StringResources.GetCulture());

      public static string rs_CleActivationNonVide => GetRessource("CleActivationNonVide", StringResources.GetCulture());

      public static string rs_CleDesactivationInvalide => GetRessource("CleDesactivationInvalide", StringResources.GetCulture());

      public static string rs_CleDesactivationNonValide => GetRessource("CleDesactivationNonValide", StringResources.GetCulture());

      public static string rs_CleDesactivationNonVide => GetRessource("CleDesactivationNonVide", StringResources.GetCulture());

      public static string rs_CliquezAjouterAlerte => GetRessource("CliquezAjouterAlerte", StringResources.GetCulture());

       /// <summary>
       /// The "CodeActivation…" keys mirror the "CleActivation…" keys above but are distinct
       /// entries.
       /// </summary>
       public static string rs_CodeActivationInvalide => GetRessource("CodeActivationInvalide", StringResources.GetCulture());

       public static string rs_CodeActivationNonValide => GetRessource("CodeActivationNonValide", StringResources.GetCulture());

       public static string rs_CodeActivationNonVide => GetRessource("CodeActivationNonVide", StringResources.GetCulture());

        /// <summary>
        /// The wider indentation has no effect; the getter works exactly as its neighbours.
        /// </summary>
        public static string rs_Colonne => GetRessource("Colonne", StringResources.GetCulture());

       /// <summary>
       /// The key ends in "Coched" as written, and the entry must match it.
       /// </summary>
       public static string rs_ColonneOuLigneCoched => GetRessource("ColonneOuLigneCoched", StringResources.GetCulture());

       public static string rs_CommencePar => GetRessource("CommencePar", StringResources.GetCulture());

       public static string rs_CompatibleAvecExcel => GetRessource("CompatibleAvecExcel", StringResources.GetCulture());

       public static string rs_CompatibleEnSQL => GetRessource("CompatibleEnSQL", StringResources.GetCulture());

       public static string rs_ComprisEntre => GetRessource("ComprisEntre", StringResources.GetCulture());

       /// <summary>
       /// "Concat" here and "Concatenation" on the next property are two keys.
       /// </summary>
       public static string rs_Concat => GetRessource("Concat", StringResources.GetCulture());

       public static string rs_Concatenation => GetRessource("Concatenation", StringResources.GetCulture());

       public static string rs_Condition => GetRessource("Condition", StringResources.GetCulture());

       public static string rs_ConfigurationIncorrectOuIncomplete => GetRessource("ConfigurationIncorrectOuIncomplete", StringResources.GetCulture());

       public static string rs_ConfigurerConnexionCube => GetRessource("ConfigurerConnexionCube", StringResources.GetCulture());

       public static string rs_ConfigurerConnexionFichier => GetRessource("ConfigurerConnexionFichier", StringResources.GetCulture());

       /// <summary>
       /// "Confirmation" is separate from the "Confirm…" and "Confirmer…" keys that follow; each
       /// resolves on its own.
       /// </summary>
       public static string rs_Confirmation => GetRessource("Confirmation", StringResources.GetCulture());

       public static string rs_ConfirmDeleteDocument => GetRessource("ConfirmDeleteDocument", StringResources.GetCulture());

       public static string rs_ConfirmDeleteFolder => GetRessource("ConfirmDeleteFolder", StringResources.GetCulture());

       public static string rs_ConfirmDeleteTag => GetRessource("ConfirmDeleteTag", StringResources.GetCulture());

       /// <summary>
       /// Three "ConfirmerSuppression…" keys (plain, DesGroupes, DuChamp) are independent entries.
       /// </summary>
       public static string rs_ConfirmerSuppression => GetRessource("ConfirmerSuppression", StringResources.GetCulture());

       public static string rs_ConfirmerSuppressionDesGroupes => GetRessource("ConfirmerSuppressionDesGroupes", StringResources.GetCulture());

       public static string rs_ConfirmerSuppressionDuChamp => GetRessource("ConfirmerSuppressionDuChamp", StringResources.GetCulture());

       public static string rs_Connectes => GetRessource("Connectes", StringResources.GetCulture());

       public static string rs_ConnectezVousRapports => GetRessource("ConnectezVousRapports", StringResources.GetCulture());

       public static string rs_Connexion => GetRessource("Connexion", StringResources.GetCulture());

       public static string rs_ConnexionCube => GetRessource("ConnexionCube", StringResources.GetCulture());

       public static string rs_ConnexionName => GetRessource("ConnexionName", StringResources.GetCulture());

       public static string rs_ConnexionNommeeImpossible => GetRessource("ConnexionNommeeImpossible", StringResources.GetCulture());

       /// <summary>
       /// The trailing "71" is part of the key "ConnexionNonDefiniVerifierEnregistrement71";
       /// dropping it in the resource file would make this property return the marker.
       /// </summary>
       public static string rs_ConnexionNonDefiniVerifierEnregistrement71 => GetRessource("ConnexionNonDefiniVerifierEnregistrement71", StringResources.GetCulture());

       public static string rs_ConnexionSucces => GetRessource("ConnexionSucces", StringResources.GetCulture());

       public static string rs_Consulter => GetRessource("Consulter", StringResources.GetCulture());

       public static string rs_Contient => GetRessource("Contient", StringResources.GetCulture());

       public static string rs_Continue => GetRessource("Continue", StringResources.GetCulture());

       public static string rs_ContinuerDesactivation => GetRessource("ContinuerDesactivation", StringResources.GetCulture());

       public static string rs_ContinuerEnregistrement => GetRessource("ContinuerEnregistrement", StringResources.GetCulture());

       public static string rs_CopierFormat => GetRessource("CopierFormat", StringResources.GetCulture());

       public static string rs_Correspondance => GetRessource("Correspondance", StringResources.GetCulture());

       public static string rs_Couleur => GetRessource("Couleur", StringResources.GetCulture());

       public static string rs_CouleurDeBordures => GetRessource("CouleurDeBordures", StringResources.GetCulture());

       public static string rs_CouleurDeFond => GetRessource("CouleurDeFond", StringResources.GetCulture());

       public static string rs_CouleurDePolice => GetRessource("CouleurDePolice", StringResources.GetCulture());

       /// <summary>
       /// The key ends with an underscore: "CouleurLibelle_", 15 characters, so a failed lookup
       /// returns "RNF=CouleurLibelle_", 19 characters.
       /// </summary>
       public static string rs_CouleurLibelle_ => GetRessource("CouleurLibelle_", StringResources.GetCulture());

       /// <summary>
       /// "CouleurPolice" and "CouleurDePolice" a few properties above are different keys.
       /// </summary>
       public static string rs_CouleurPolice => GetRessource("CouleurPolice", StringResources.GetCulture());

       public static string rs_CouleurPrincipale => GetRessource("CouleurPrincipale", StringResources.GetCulture());

       public static string rs_CouleurPrincipaleTexte => GetRessource("CouleurPrincipaleTexte", StringResources.GetCulture());

       public static string rs_CouleurSecondaire => GetRessource("CouleurSecondaire", StringResources.GetCulture());

       public static string rs_CouleurSecondaireTexte => GetRessource("CouleurSecondaireTexte", StringResources.GetCulture());

       /// <summary>
       /// The column and row variants ("…TotalColonne", "…TotalLigne") are separate, as are the
       /// matching "SuppressionDuTotal…" keys further down.
       /// </summary>
       public static string rs_CreationDuTotalColonne => GetRessource("CreationDuTotalColonne", StringResources.GetCulture());

       public static string rs_CreationDuTotalLigne => GetRessource("CreationDuTotalLigne", StringResources.GetCulture());

       public static string rs_CreerConditionExecution => GetRessource("CreerConditionExecution", StringResources.GetCulture());

       public static string rs_CreerZoneSurReport => GetRessource("CreerZoneSurReport", StringResources.GetCulture());

       /// <summary>
       /// Four "Crochet…" keys follow (FerIntrouvable, FermantSeul, InterditDansNomChamp,
       /// OuvIntrouvable), each with its own entry.
       /// </summary>
       public static string rs_CrochetFerIntrouvable => GetRessource("CrochetFerIntrouvable", StringResources.GetCulture());

       public static string rs_CrochetFermantSeul => GetRessource("CrochetFermantSeul", StringResources.GetCulture());

       public static string rs_CrochetInterditDansNomChamp => GetRessource("CrochetInterditDansNomChamp", StringResources.GetCulture());

       public static string rs_CrochetOuvIntrouvable => GetRessource("CrochetOuvIntrouvable", StringResources.GetCulture());

       /// <summary>
       /// "Croissant" and "Croissante" on the next property are two keys, like "Decroissant" and
       /// "Decroissante" further down.
       /// </summary>
       public static string rs_Croissant => GetRessource("Croissant", StringResources.GetCulture());

       public static string rs_Croissante => GetRessource("Croissante", StringResources.GetCulture());

       public static string rs_CubeName => GetRessource("CubeName", StringResources.GetCulture());

       public static string rs_CubeNomDatabase => GetRessource("CubeNomDatabase", StringResources.GetCulture());

       public static string rs_CubeNomServeur => GetRessource("CubeNomServeur", StringResources.GetCulture());

       public static string rs_Cumul => GetRessource("Cumul", StringResources.GetCulture());

       /// <summary>
       /// A missing entry gives "RNF=CVS", 7 characters.
       /// </summary>
       public static string rs_CVS => GetRessource("CVS", StringResources.GetCulture());

       public static string rs_Dans => GetRessource("Dans", StringResources.GetCulture());

       /// <summary>
       /// Key "DansLeParametreNDeLaFonction". Any value to be combined with this text is combined
       /// by the caller, since GetRessource returns the stored text unchanged.
       /// </summary>
       public static string rs_DansLeParametreNDeLaFonction => GetRessource("DansLeParametreNDeLaFonction", StringResources.GetCulture());

       public static string rs_DansLes7DerniersJours => GetRessource("DansLes7DerniersJours", StringResources.GetCulture());

       /// <summary>
       /// "Date" starts a long run of date keys. "DateOf", "DateToStr" and "DateTimeToStr" are each
       /// separate entries.
       /// </summary>
       public static string rs_Date => GetRessource("Date", StringResources.GetCulture());

       public static string rs_DateCourte => GetRessource("DateCourte", StringResources.GetCulture());

       public static string rs_DateDay => GetRessource("DateDay", StringResources.GetCulture());

       public static string rs_DateHeure => GetRessource("DateHeure", StringResources.GetCulture());

       public static string rs_DateLongue => GetRessource("DateLongue", StringResources.GetCulture());

       public static string rs_DateOf => GetRessource("DateOf", StringResources.GetCulture());

       /// <summary>
       /// The key contains "SAP" in capitals, mirrored by "DateToDateSAP" further down; both
       /// literals must match their entries.
       /// </summary>
       public static string rs_DateSAPToDate => GetRessource("DateSAPToDate", StringResources.GetCulture());

       public static string rs_DateSeProduisant => GetRessource("DateSeProduisant", StringResources.GetCulture());

       public static string rs_DateTimeToFloat => GetRessource("DateTimeToFloat", StringResources.GetCulture());

       public static string rs_DateTimeToStr => GetRessource("DateTimeToStr", StringResources.GetCulture());

       public static string rs_DateToDateSAP => GetRessource("DateToDateSAP", StringResources.GetCulture());

       public static string rs_DateToStr => GetRessource("DateToStr", StringResources.GetCulture());

       public static string rs_DayOf => GetRessource("DayOf", StringResources.GetCulture());

       public static string rs_DayOfTheWeek => GetRessource("DayOfTheWeek", StringResources.GetCulture());

       public static string rs_DayOfTheYear => GetRessource("DayOfTheYear", StringResources.GetCulture());

       /// <summary>
       /// "DaysInAMonth" here and "DaysInMonth" two properties below are distinct keys, as are
       /// "DaysInAYear" and "DaysInYear".
       /// </summary>
       public static string rs_DaysInAMonth => GetRessource("DaysInAMonth", StringResources.GetCulture());

       public static string rs_DaysInAYear => GetRessource("DaysInAYear", StringResources.GetCulture());

       public static string rs_DaysInMonth => GetRessource("DaysInMonth", StringResources.GetCulture());

       public static string rs_DaysInYear => GetRessource("DaysInYear", StringResources.GetCulture());

       public static string rs_DaySpan => GetRessource("DaySpan", StringResources.GetCulture());

       public static string rs_DebutPublication => GetRessource("DebutPublication", StringResources.GetCulture());

       public static string rs_Decimal => GetRessource("Decimal", StringResources.GetCulture());

       /// <summary>
       /// The key is "Deconnect" as written.
       /// </summary>
       public static string rs_Deconnect => GetRessource("Deconnect", StringResources.GetCulture());

       public static string rs_Decroissant => GetRessource("Decroissant", StringResources.GetCulture());

       public static string rs_Decroissante => GetRessource("Decroissante", StringResources.GetCulture());

       public static string rs_DefineThisDefaultFormat => GetRessource("DefineThisDefaultFormat", StringResources.GetCulture());

       public static string rs_DefinirSelectionComme => GetRessource("DefinirSelectionComme", StringResources.GetCulture());

       public static string rs_DefinitionFondPage => GetRessource("DefinitionFondPage", StringResources.GetCulture());

       /// <summary>
       /// The key contains an accented letter: "Degrés" (6 characters, marker "RNF=Degrés", 10).
       /// The resource entry must use the same character, since a key spelled with a plain "e" is a
       /// different string.
       /// </summary>
       public static string rs_Degrés => GetRessource("Degrés", StringResources.GetCulture());

       /// <summary>
       /// One of three "Delete…Input" keys. Activation and deactivation keys differ only by "Des"
       /// in the middle.
       /// </summary>
       public static string rs_DeleteCleActivationInput => GetRessource("DeleteCleActivationInput", StringResources.GetCulture());

       public static string rs_DeleteCleDesActivationInput => GetRessource("DeleteCleDesActivationInput", StringResources.GetCulture());

       public static string rs_DeleteLoginInput => GetRessource("DeleteLoginInput", StringResources.GetCulture());

       public static string rs_Delimite => GetRessource("Delimite", StringResources.GetCulture());

       public static string rs_DelimiteurTexte => GetRessource("DelimiteurTexte", StringResources.GetCulture());

       public static string rs_DeLIndicateur => GetRessource("DeLIndicateur", StringResources.GetCulture());

       public static string rs_Demain => GetRessource("Demain", StringResources.GetCulture());

       public static string rs_Demarrer => GetRessource("Demarrer", StringResources.GetCulture());

       public static string rs_DeplacerChamp => GetRessource("DeplacerChamp", StringResources.GetCulture());

       public static string rs_DeplacerGroupe => GetRessource("DeplacerGroupe", StringResources.GetCulture());

       /// <summary>
       /// "DesactivationManuelleMsg", "DesactivationReussi" and "DesactiveMsg" are three separate
       /// keys.
       /// </summary>
       public static string rs_DesactivationManuelleMsg => GetRessource("DesactivationManuelleMsg", StringResources.GetCulture());

       public static string rs_DesactivationReussi => GetRessource("DesactivationReussi", StringResources.GetCulture());

       public static string rs_DesactiveMsg => GetRessource("DesactiveMsg", StringResources.GetCulture());

       public static string rs_Descendre => GetRessource("Descendre", StringResources.GetCulture());

       public static string rs_DescendreFiltre => GetRessource("DescendreFiltre", StringResources.GetCulture());

       public static string rs_DesColonnesDans => GetRessource("DesColonnesDans", StringResources.GetCulture());

       public static string rs_DesColonnesParRapportA => GetRessource("DesColonnesParRapportA", StringResources.GetCulture());

       /// <summary>
       /// "Description" begins a long group of "Description…" keys. These are distinct from the
       /// plain operator keys, such as "CommencePar" versus "DescriptionCommencePar".
       /// </summary>
       public static string rs_Description => GetRessource("Description", StringResources.GetCulture());

       public static string rs_DescriptionChamp => GetRessource("DescriptionChamp", StringResources.GetCulture());

       public static string rs_DescriptionCommencePar => GetRessource("DescriptionCommencePar", StringResources.GetCulture());

       public static string rs_DescriptionComprisEntre => GetRessource("DescriptionComprisEntre", StringResources.GetCulture());

       public static string rs_DescriptionContient => GetRessource("DescriptionContient", StringResources.GetCulture());

       public static string rs_DescriptionDifferentDe => GetRessource("DescriptionDifferentDe", StringResources.GetCulture());

       public static string rs_DescriptionEgalA => GetRessource("DescriptionEgalA", StringResources.GetCulture());

       public static string rs_DescriptionFalse => GetRessource("DescriptionFalse", StringResources.GetCulture());

       public static string rs_DescriptionFinitPar => GetRessource("DescriptionFinitPar", StringResources.GetCulture());

       public static string rs_DescriptionFormuleDate => GetRessource("DescriptionFormuleDate", StringResources.GetCulture());

       public static string rs_DescriptionFormuleDateHeure => GetRessource("DescriptionFormuleDateHeure", StringResources.GetCulture());

       public static string rs_DescriptionFormuleDecimal => GetRessource("DescriptionFormuleDecimal", StringResources.GetCulture());

       public static string rs_DescriptionFormuleEntier => GetRessource("DescriptionFormuleEntier", StringResources.GetCulture());

       public static string rs_DescriptionFormuleHeure => GetRessource("DescriptionFormuleHeure", StringResources.GetCulture());

       /// <summary>
       /// The "Description…" operator keys pair with the shorter "…A" keys elsewhere
       /// (InferieurEgalA, SuperieurEgalA), but each pair member resolves separately.
       /// </summary>
       public static string rs_DescriptionInferieurEgalA => GetRessource("DescriptionInferieurEgalA", StringResources.GetCulture());

       public static string rs_DescriptionInferieurStrictA => GetRessource("DescriptionInferieurStrictA", StringResources.GetCulture());

       public static string rs_DescriptionInvite => GetRessource("DescriptionInvite", StringResources.GetCulture());

       public static string rs_DescriptionListe => GetRessource("DescriptionListe", StringResources.GetCulture());

       public static string rs_DescriptionNeCommencePasPar => GetRessource("DescriptionNeCommencePasPar", StringResources.GetCulture());

       public static string rs_DescriptionNeContientPas => GetRessource("DescriptionNeContientPas", StringResources.GetCulture());

       public static string rs_DescriptionNeFinitPasPar => GetRessource("DescriptionNeFinitPasPar", StringResources.GetCulture());

       public static string rs_DescriptionNonComprisEntre => GetRessource("DescriptionNonComprisEntre", StringResources.GetCulture());

       public static string rs_DescriptionNot => GetRessource("DescriptionNot", StringResources.GetCulture());

       public static string rs_DescriptionSuperieurEgalA => GetRessource("DescriptionSuperieurEgalA", StringResources.GetCulture());

       public static string rs_DescriptionSuperieurStrictA => GetRessource("DescriptionSuperieurStrictA", StringResources.GetCulture());

       public static string rs_DescriptionTexte => GetRessource("DescriptionTexte", StringResources.GetCulture());

       /// <summary>
       /// "DescriptionTrue" here and "EnumFormuleDescriptionTrue" further down are unrelated keys;
       /// filling one does not supply the other.
       /// </summary>
       public static string rs_DescriptionTrue => GetRessource("DescriptionTrue", StringResources.GetCulture());

       public static string rs_DescriptionZone => GetRessource("DescriptionZone", StringResources.GetCulture());

       public static string rs_Desinstaller => GetRessource("Desinstaller", StringResources.GetCulture());

       public static string rs_DesLignesDans => GetRessource("DesLignesDans", StringResources.GetCulture());

       public static string rs_DesLignesParRapportA => GetRessource("DesLignesParRapportA", StringResources.GetCulture());

       public static string rs_Destination => GetRessource("Destination", StringResources.GetCulture());

       public static string rs_DetailError => GetRessource("DetailError", StringResources.GetCulture());

       public static string rs_DetailProjet => GetRessource("DetailProjet", StringResources.GetCulture());

       public static string rs_Details => GetRessource("Details", StringResources.GetCulture());

       public static string rs_Difference => GetRessource("Difference", StringResources.GetCulture());

       public static string rs_DifferenceOuVariation => GetRessource("DifferenceOuVariation", StringResources.GetCulture());

       /// <summary>
       /// "DifferentDe" and "DifferentDeAvecVide" on the next property are two entries.
       /// </summary>
       public static string rs_DifferentDe => GetRessource("DifferentDe", StringResources.GetCulture());

       public static string rs_DifferentDeAvecVide => GetRessource("DifferentDeAvecVide", StringResources.GetCulture());

       /// <summary>
       /// "Diffuser", "Diffusion" and "Diffusions" are three keys; singular and plural are not
       /// merged.
       /// </summary>
       public static string rs_Diffuser => GetRessource("Diffuser", StringResources.GetCulture());

       public static string rs_Diffusion => GetRessource("Diffusion", StringResources.GetCulture());

       public static string rs_Diffusions => GetRessource("Diffusions", StringResources.GetCulture());

       public static string rs_DimensionAnalyse => GetRessource("DimensionAnalyse", StringResources.GetCulture());

       public static string rs_DimensionColonne => GetRessource("DimensionColonne", StringResources.GetCulture());

       public static string rs_DimensionLigne => GetRessource("DimensionLigne", StringResources.GetCulture());

       public static string rs_Disposition => GetRessource("Disposition", StringResources.GetCulture());

       public static string rs_Divers => GetRessource("Divers", StringResources.GetCulture());

       /// <summary>
       /// If "DivisionZero" resolves to an empty value, the returned text is the marker
       /// "RNF=DivisionZero", not an empty string.
       /// </summary>
       public static string rs_DivisionZero => GetRessource("DivisionZero", StringResources.GetCulture());

       public static string rs_Dossier => GetRessource("Dossier", StringResources.GetCulture());

       public static string rs_DuChamp => GetRessource("DuChamp", StringResources.GetCulture());

       public static string rs_DupliquerChampModele => GetRessource("DupliquerChampModele", StringResources.GetCulture());

       public static string rs_Effacer => GetRessource("Effacer", StringResources.GetCulture());

       public static string rs_EgalA => GetRessource("EgalA", StringResources.GetCulture());

       /// <summary>
       /// A run of keys differing only by the digits or letters after "Element" ("1", "23", "2",
       /// "3", "n", "nn"). Each combination is its own entry.
       /// </summary>
       public static string rs_Element1FonctionMauvaisType => GetRessource("Element1FonctionMauvaisType", StringResources.GetCulture());

       public static string rs_Element23FonctionMauvaisType => GetRessource("Element23FonctionMauvaisType", StringResources.GetCulture());

       public static string rs_Element2FonctionMauvaisType => GetRessource("Element2FonctionMauvaisType", StringResources.GetCulture());

       public static string rs_Element3FonctionMauvaisType => GetRessource("Element3FonctionMauvaisType", StringResources.GetCulture());

       public static string rs_ElementFonctionMauvaisType => GetRessource("ElementFonctionMauvaisType", StringResources.GetCulture());

       /// <summary>
       /// The longest of the "Element…" keys; the whole 47-character name is the lookup key.
       /// </summary>
       public static string rs_ElementFonctionMauvaisTypeDoitNumeriqueDateTime => GetRessource("ElementFonctionMauvaisTypeDoitNumeriqueDateTime", StringResources.GetCulture());

       public static string rs_ElementFonctionMauvaisTypePreviousRecord => GetRessource("ElementFonctionMauvaisTypePreviousRecord", StringResources.GetCulture());

       public static string rs_ElementnFonctionMauvaisType => GetRessource("ElementnFonctionMauvaisType", StringResources.GetCulture());

       public static string rs_ElementnnFonctionMauvaisType => GetRessource("ElementnnFonctionMauvaisType", StringResources.GetCulture());

       /// <summary>
       /// "Email" and "EmailTestServeurSMTP" on the next property are separate entries.
       /// </summary>
       public static string rs_Email => GetRessource("Email", StringResources.GetCulture());

       public static string rs_EmailTestServeurSMTP => GetRessource("EmailTestServeurSMTP", StringResources.GetCulture());

       public static string rs_EnBas => GetRessource("EnBas", StringResources.GetCulture());

       public static string rs_EnColonne => GetRessource("EnColonne", StringResources.GetCulture());

       public static string rs_EnDouble => GetRessource("EnDouble", StringResources.GetCulture());

       public static string rs_EnErreur => GetRessource("EnErreur", StringResources.GetCulture());

       /// <summary>
       /// "English" and "Anglais" are two keys. The language of the returned text depends on the
       /// culture, not on the key's wording.
       /// </summary>
       public static string rs_English => GetRessource("English", StringResources.GetCulture());

       public static string rs_EnHaut => GetRessource("EnHaut", StringResources.GetCulture());

       public static string rs_EnLigne => GetRessource("EnLigne", StringResources.GetCulture());

       /// <summary>
       /// Each read fetches the resource manager again from StringResources, so a change made there
       /// is seen on the next access.
       /// </summary>
       public static string rs_EnregistrementCondition => GetRessource("EnregistrementCondition", StringResources.GetCulture());

       public static string rs_EnregistrementParametresConnexion => GetRessource("EnregistrementParametresConnexion", StringResources.GetCulture());

       public static string rs_Enregistrer => GetRessource("Enregistrer", StringResources.GetCulture());

       public static string rs_EnregistrerParametres => GetRessource("EnregistrerParametres", StringResources.GetCulture());

       public static string rs_EnregistrerSous => GetRessource("EnregistrerSous", StringResources.GetCulture());

       public static string rs_Entete => GetRessource("Entete", StringResources.GetCulture());

       public static string rs_EnteteDefinie => GetRessource("EnteteDefinie", StringResources.GetCulture());

       public static string rs_Entier => GetRessource("Entier", StringResources.GetCulture());

       public static string rs_Entre => GetRessource("Entre", StringResources.GetCulture());

       public static string rs_EntrerFiltreDansGroupe => GetRessource("EntrerFiltreDansGroupe", StringResources.GetCulture());

       public static string rs_EntrerFiltreDansGroupeDessous => GetRessource("EntrerFiltreDansGroupeDessous", StringResources.GetCulture());

       public static string rs_EntrerFiltreDansGroupeDessus => GetRessource("EntrerFiltreDansGroupeDessus", StringResources.GetCulture());

       /// <summary>
       /// Start of the long "EnumFormuleDescription…" group, running to
       /// "EnumFormuleDescriptionYearSpan". Each member is a full key, and a missing one shows the
       /// whole name after "RNF=".
       /// </summary>
       public static string rs_EnumFormuleDescriptionDelete => GetRessource("EnumFormuleDescriptionDelete", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionEncodeDate => GetRessource("EnumFormuleDescriptionEncodeDate", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionETLDate => GetRessource("EnumFormuleDescriptionETLDate", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionETLDateOK => GetRessource("EnumFormuleDescriptionETLDateOK", StringResources.GetCulture());

       /// <summary>
       /// One of seven "…Excel" type keys (Boolean, Date, DateTime, Float, Integer, String, Time),
       /// mirrored by seven "…SQL" keys further down; fourteen separate entries.
       /// </summary>
       public static string rs_EnumFormuleDescriptionExcelBoolean => GetRessource("EnumFormuleDescriptionExcelBoolean", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionExcelDate => GetRessource("EnumFormuleDescriptionExcelDate", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionExcelDateTime => GetRessource("EnumFormuleDescriptionExcelDateTime", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionExcelFloat => GetRessource("EnumFormuleDescriptionExcelFloat", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionExcelInteger => GetRessource("EnumFormuleDescriptionExcelInteger", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionExcelString => GetRessource("EnumFormuleDescriptionExcelString", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionExcelTime => GetRessource("EnumFormuleDescriptionExcelTime", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionExp => GetRessource("EnumFormuleDescriptionExp", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionExtract => GetRessource("EnumFormuleDescriptionExtract", StringResources.GetCulture());

       /// <summary>
       /// "EnumFormuleDescriptionFalse" is separate from "DescriptionFalse" above.
       /// </summary>
       public static string rs_EnumFormuleDescriptionFalse => GetRessource("EnumFormuleDescriptionFalse", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionFloor => GetRessource("EnumFormuleDescriptionFloor", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionHourOf => GetRessource("EnumFormuleDescriptionHourOf", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionHourSpan => GetRessource("EnumFormuleDescriptionHourSpan", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionIf => GetRessource("EnumFormuleDescriptionIf", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionIfNullZero => GetRessource("EnumFormuleDescriptionIfNullZero", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionIfZeroNull => GetRessource("EnumFormuleDescriptionIfZeroNull", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionInc => GetRessource("EnumFormuleDescriptionInc", StringResources.GetCulture());

       /// <summary>
       /// "Inc" is followed by seven unit-specific keys (IncDay through IncYear); each needs its
       /// own entry.
       /// </summary>
       public static string rs_EnumFormuleDescriptionIncDay => GetRessource("EnumFormuleDescriptionIncDay", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionIncHour => GetRessource("EnumFormuleDescriptionIncHour", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionIncMinute => GetRessource("EnumFormuleDescriptionIncMinute", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionIncMonth => GetRessource("EnumFormuleDescriptionIncMonth", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionIncSecond => GetRessource("EnumFormuleDescriptionIncSecond", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionIncWeek => GetRessource("EnumFormuleDescriptionIncWeek", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionIncYear => GetRessource("EnumFormuleDescriptionIncYear", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionInsert => GetRessource("EnumFormuleDescriptionInsert", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionIsNull => GetRessource("EnumFormuleDescriptionIsNull", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionLeft => GetRessource("EnumFormuleDescriptionLeft", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionLength => GetRessource("EnumFormuleDescriptionLength", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionLowerCase => GetRessource("EnumFormuleDescriptionLowerCase", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionMax => GetRessource("EnumFormuleDescriptionMax", StringResources.GetCulture());

       /// <summary>
       /// "EnumFormuleDescriptionMid", like its neighbours, is read again on every access with the
       /// current culture.
       /// </summary>
       public static string rs_EnumFormuleDescriptionMid => GetRessource("EnumFormuleDescriptionMid", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionMin => GetRessource("EnumFormuleDescriptionMin", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionMinuteOf => GetRessource("EnumFormuleDescriptionMinuteOf", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionMinuteOfTheDay => GetRessource("EnumFormuleDescriptionMinuteOfTheDay", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionMinuteSpan => GetRessource("EnumFormuleDescriptionMinuteSpan", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionMod => GetRessource("EnumFormuleDescriptionMod", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionModelFullName => GetRessource("EnumFormuleDescriptionModelFullName", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionModelName => GetRessource("EnumFormuleDescriptionModelName", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionMonthOf => GetRessource("EnumFormuleDescriptionMonthOf", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionMonthSpan => GetRessource("EnumFormuleDescriptionMonthSpan", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionNot => GetRessource("EnumFormuleDescriptionNot", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionNow => GetRessource("EnumFormuleDescriptionNow", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionNull => GetRessource("EnumFormuleDescriptionNull", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionOr => GetRessource("EnumFormuleDescriptionOr", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionPower => GetRessource("EnumFormuleDescriptionPower", StringResources.GetCulture());

       /// <summary>
       /// Related error keys elsewhere ("ElementFonctionMauvaisTypePreviousRecord",
       /// "FonctionPreviousRecordNonAutorisee") are separate lookups.
       /// </summary>
       public static string rs_EnumFormuleDescriptionPreviousRecord => GetRessource("EnumFormuleDescriptionPreviousRecord", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionQuote => GetRessource("EnumFormuleDescriptionQuote", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionRandom => GetRessource("EnumFormuleDescriptionRandom", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionReEncodeDate => GetRessource("EnumFormuleDescriptionReEncodeDate", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionRepeatLeft => GetRessource("EnumFormuleDescriptionRepeatLeft", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionRepeatRight => GetRessource("EnumFormuleDescriptionRepeatRight", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionRight => GetRessource("EnumFormuleDescriptionRight", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionRound => GetRessource("EnumFormuleDescriptionRound", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionRoundTo => GetRessource("EnumFormuleDescriptionRoundTo", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionSearch => GetRessource("EnumFormuleDescriptionSearch", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionSearchFrom => GetRessource("EnumFormuleDescriptionSearchFrom", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionSecondOf => GetRessource("EnumFormuleDescriptionSecondOf", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionSecondOfTheHour => GetRessource("EnumFormuleDescriptionSecondOfTheHour", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionSecondSpan => GetRessource("EnumFormuleDescriptionSecondSpan", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionSign => GetRessource("EnumFormuleDescriptionSign", StringResources.GetCulture());

       /// <summary>
       /// The SQL counterpart set; "SQL" is upper case in these keys, and each literal must match
       /// its entry.
       /// </summary>
       public static string rs_EnumFormuleDescriptionSQLBoolean => GetRessource("EnumFormuleDescriptionSQLBoolean", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionSQLDate => GetRessource("EnumFormuleDescriptionSQLDate", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionSQLDateTime => GetRessource("EnumFormuleDescriptionSQLDateTime", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionSQLFloat => GetRessource("EnumFormuleDescriptionSQLFloat", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionSQLInteger => GetRessource("EnumFormuleDescriptionSQLInteger", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionSQLString => GetRessource("EnumFormuleDescriptionSQLString", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionSQLTime => GetRessource("EnumFormuleDescriptionSQLTime", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionSqr => GetRessource("EnumFormuleDescriptionSqr", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionSqrt => GetRessource("EnumFormuleDescriptionSqrt", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionStringReplace => GetRessource("EnumFormuleDescriptionStringReplace", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionStrToBool => GetRessource("EnumFormuleDescriptionStrToBool", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionStrToDate => GetRessource("EnumFormuleDescriptionStrToDate", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionStrToDateTime => GetRessource("EnumFormuleDescriptionStrToDateTime", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionStrToFloat => GetRessource("EnumFormuleDescriptionStrToFloat", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionStrToTime => GetRessource("EnumFormuleDescriptionStrToTime", StringResources.GetCulture());

       /// <summary>
       /// "EnumFormuleDescriptionTimeOf" and "EnumFormuleDescriptionTimeToStr" on the next property
       /// are separate entries.
       /// </summary>
       public static string rs_EnumFormuleDescriptionTimeOf => GetRessource("EnumFormuleDescriptionTimeOf", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionTimeToStr => GetRessource("EnumFormuleDescriptionTimeToStr", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionTrim => GetRessource("EnumFormuleDescriptionTrim", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionTrimLeft => GetRessource("EnumFormuleDescriptionTrimLeft", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionTrimRight => GetRessource("EnumFormuleDescriptionTrimRight", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionTrue => GetRessource("EnumFormuleDescriptionTrue", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionTrunc => GetRessource("EnumFormuleDescriptionTrunc", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionTruncTo => GetRessource("EnumFormuleDescriptionTruncTo", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionUpperCase => GetRessource("EnumFormuleDescriptionUpperCase", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionWeekOf => GetRessource("EnumFormuleDescriptionWeekOf", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionWeekOfTheMonth => GetRessource("EnumFormuleDescriptionWeekOfTheMonth", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionWeekSpan => GetRessource("EnumFormuleDescriptionWeekSpan", StringResources.GetCulture());

       public static string rs_EnumFormuleDescriptionYearOf => GetRessource("EnumFormuleDescriptionYearOf", StringResources.GetCulture());

       /// <summary>
       /// Last key of the "EnumFormuleDescription…" group.
       /// </summary>
       public static string rs_EnumFormuleDescriptionYearSpan => GetRessource("EnumFormuleDescriptionYearSpan", StringResources.GetCulture());

       /// <summary>
       /// "Erreur" begins the French-worded error keys. The English-worded "Error…" keys further
       /// down are a separate set.
       /// </summary>
       public static string rs_Erreur => GetRessource("Erreur", StringResources.GetCulture());

       /// <summary>
       /// Digits in the key: "Erreur404", 9 characters, gives the marker "RNF=Erreur404", 13
       /// characters.
       /// </summary>
       public static string rs_Erreur404 => GetRessource("Erreur404", StringResources.GetCulture());

       public static string rs_ErreurChargementProjet => GetRessource("ErreurChargementProjet", StringResources.GetCulture());

       public static string rs_ErreurConditionSurValeurCible => GetRessource("ErreurConditionSurValeurCible", StringResources.GetCulture());

       public static string rs_ErreurCumul => GetRessource("ErreurCumul", StringResources.GetCulture());

       /// <summary>
       /// "ErreurEnvoiEmail" and "ErreurEnvoiEmailTest" on the next property are two keys.
       /// </summary>
       public static string rs_ErreurEnvoiEmail => GetRessource("ErreurEnvoiEmail", StringResources.GetCulture());

       public static string rs_ErreurEnvoiEmailTest => GetRessource("ErreurEnvoiEmailTest", StringResources.GetCulture());

       public static string rs_ErreurGroupeLogin => GetRessource("ErreurGroupeLogin", StringResources.GetCulture());

       public static string rs_ErreurPodium => GetRessource("ErreurPodium", StringResources.GetCulture());

       public static string rs_ErreurPourcentage => GetRessource("ErreurPourcentage", StringResources.GetCulture());

       public static string rs_ErreurRang => GetRessource("ErreurRang", StringResources.GetCulture());

       public static string rs_ErreurVariationDifference => GetRessource("ErreurVariationDifference", StringResources.GetCulture());

       /// <summary>
       /// The first of the English-prefixed "Error…" keys; they are resolved exactly like the
       /// French-prefixed ones.
       /// </summary>
       public static string rs_ErrorAccesProduct => GetRessource("ErrorAccesProduct", StringResources.GetCulture());

       public static string rs_ErrorCenterSecurityNumber => GetRessource("ErrorCenterSecurityNumber", StringResources.GetCulture());

       public static string rs_ErrorProjetName => GetRessource("ErrorProjetName", StringResources.GetCulture());

       public static string rs_ErrorSameProductKeys => GetRessource("ErrorSameProductKeys", StringResources.GetCulture());

       public static string rs_ErrorSelectionProjet => GetRessource("ErrorSelectionProjet", StringResources.GetCulture());

       public static string rs_ErrorSlidingLicence => GetRessource("ErrorSlidingLicence", StringResources.GetCulture());

       /// <summary>
       /// "ErrorTagNameAlreadyExist" and "ErrorTagNameRequired" are separate keys, and
       /// "ToolTipTagNameRequired" further down is a third.
       /// </summary>
       public static string rs_ErrorTagNameAlreadyExist => GetRessource("ErrorTagNameAlreadyExist", StringResources.GetCulture());

       public static string rs_ErrorTagNameRequired => GetRessource("ErrorTagNameRequired", StringResources.GetCulture());

       public static string rs_ErrorWebServiceCall => GetRessource("ErrorWebServiceCall", StringResources.GetCulture());

       public static string rs_Espace => GetRessource("Espace", StringResources.GetCulture());

       public static string rs_Espagnol => GetRessource("Espagnol", StringResources.GetCulture());

       public static string rs_EstRenseigne => GetRessource("EstRenseigne", StringResources.GetCulture());

       /// <summary>
       /// A missing entry gives "RNF=Et", 6 characters.
       /// </summary>
       public static string rs_Et => GetRessource("Et", StringResources.GetCulture());

       /// <summary>
       /// Four "Evaluation…" keys follow (Msg, Running, Terminated, TermineMsg), each with its own
       /// entry.
       /// </summary>
       public static string rs_EvaluationMsg => GetRessource("EvaluationMsg", StringResources.GetCulture());

       public static string rs_EvaluationRunning => GetRessource("EvaluationRunning", StringResources.GetCulture());

       public static string rs_EvaluationTerminated => GetRessource("EvaluationTerminated", StringResources.GetCulture());

       public static string rs_EvaluationTermineMsg => GetRessource("EvaluationTermineMsg", StringResources.GetCulture());

       public static string rs_Excel => GetRessource("Excel", StringResources.GetCulture());

       /// <summary>
       /// The key contains an accented "é" ("ExcelSansDonnées"); the resource entry must use the
       /// same character.
       /// </summary>
       public static string rs_ExcelSansDonnées => GetRessource("ExcelSansDonnées", StringResources.GetCulture());

       /// <summary>
       /// "Excel" and "Excelx" are separate keys.
       /// </summary>
       public static string rs_Excelx => GetRessource("Excelx", StringResources.GetCulture());

       public static string rs_ExceptionDetails => GetRessource("ExceptionDetails", StringResources.GetCulture());

       public static string rs_Executer => GetRessource("Executer", StringResources.GetCulture());

       public static string rs_ExempleAffichagePourcentageRealiseRapportObjectif => GetRessource("ExempleAffichagePourcentageRealiseRapportObjectif", StringResources.GetCulture());

       public static string rs_ExempleTexte => GetRessource("ExempleTexte", StringResources.GetCulture());

       public static string rs_Exporter => GetRessource("Exporter", StringResources.GetCulture());

       /// <summary>
       /// The key "ExporterEnX" ends in a capital X, and the entry must match.
       /// </summary>
       public static string rs_ExporterEnX => GetRessource("ExporterEnX", StringResources.GetCulture());

       public static string rs_ExporterExcel => GetRessource("ExporterExcel", StringResources.GetCulture());

       public static string rs_ExporterParametrage => GetRessource("ExporterParametrage", StringResources.GetCulture());

       /// <summary>
       /// "ExtensionImage", "ExtensionInconnue" and "ExtensionLogo" are three separate keys.
       /// </summary>
       public static string rs_ExtensionImage => GetRessource("ExtensionImage", StringResources.GetCulture());

       public static string rs_ExtensionInconnue => GetRessource("ExtensionInconnue", StringResources.GetCulture());

       public static string rs_ExtensionLogo => GetRessource("ExtensionLogo", StringResources.GetCulture());

       public static string rs_ExtraireAnnee => GetRessource("ExtraireAnnee", StringResources.GetCulture());

       public static string rs_ExtraireMois => GetRessource("ExtraireMois", StringResources.GetCulture());

       public static string rs_ExtraireSemaine => GetRessource("ExtraireSemaine", StringResources.GetCulture());

       public static string rs_ExtraireSousChaine => GetRessource("ExtraireSousChaine", StringResources.GetCulture());

       public static string rs_Fermer => GetRessource("Fermer", StringResources.GetCulture());

       public static string rs_Feuille => GetRessource("Feuille", StringResources.GetCulture());

       public static string rs_Fichier => GetRessource("Fichier", StringResources.GetCulture());

       public static string rs_FichierExcel => GetRessource("FichierExcel", StringResources.GetCulture());

       /// <summary>
       /// The key "FichierNexistePas" has no apostrophe.
       /// </summary>
       public static string rs_FichierNexistePas => GetRessource("FichierNexistePas", StringResources.GetCulture());

       public static string rs_Fichiers => GetRessource("Fichiers", StringResources.GetCulture());

       public static string rs_FichiersStructureDifferente => GetRessource("FichiersStructureDifferente", StringResources.GetCulture());

       public static string rs_FichierTexteExcelTous => GetRessource("FichierTexteExcelTous", StringResources.GetCulture());

       public static string rs_Filtre => GetRessource("Filtre", StringResources.GetCulture());

       /// <summary>
       /// The next property, "Filtres", follows without a blank line; this does not affect either
       /// lookup.
       /// </summary>
       public static string rs_FiltreAutomatique => GetRessource("FiltreAutomatique", StringResources.GetCulture());
       public static string rs_Filtres => GetRessource("Filtres", StringResources.GetCulture());

       public static string rs_FiltresAgreges => GetRessource("FiltresAgreges", StringResources.GetCulture());

       public static string rs_FiltresEtRuptures => GetRessource("FiltresEtRuptures", StringResources.GetCulture());

       public static string rs_FinitPar => GetRessource("FinitPar", StringResources.GetCulture());

       public static string rs_FinPublication => GetRessource("FinPublication", StringResources.GetCulture());

       public static string rs_Fixe => GetRessource("Fixe", StringResources.GetCulture());

       /// <summary>
       /// "Fixer" starts six related keys (Fixer, FixerHierarchique, FixerLesValeurs, FixerSurZone,
       /// FixerValeursEnColonne, FixerValeursEnLigne), each independent.
       /// </summary>
       public static string rs_Fixer => GetRessource("Fixer", StringResources.GetCulture());

       public static string rs_FixerHierarchique => GetRessource("FixerHierarchique", StringResources.GetCulture());

       public static string rs_FixerLesValeurs => GetRessource("FixerLesValeurs", StringResources.GetCulture());

       public static string rs_FixerSurZone => GetRessource("FixerSurZone", StringResources.GetCulture());

       public static string rs_FixerValeursEnColonne => GetRessource("FixerValeursEnColonne", StringResources.GetCulture());

       public static string rs_FixerValeursEnLigne => GetRessource("FixerValeursEnLigne", StringResources.GetCulture());

       public static string rs_Fleche => GetRessource("Fleche", StringResources.GetCulture());

       /// <summary>
       /// Four "FloatTo…" keys (Date, DateTime, Str, Time), each separate.
       /// </summary>
       public static string rs_FloatToDate => GetRessource("FloatToDate", StringResources.GetCulture());

       public static string rs_FloatToDateTime => GetRessource("FloatToDateTime", StringResources.GetCulture());

       public static string rs_FloatToStr => GetRessource("FloatToStr", StringResources.GetCulture());

       public static string rs_FloatToTime => GetRessource("FloatToTime", StringResources.GetCulture());

       public static string rs_FlottantsSimultanes => GetRessource("FlottantsSimultanes", StringResources.GetCulture());

       public static string rs_FonctionNonValide => GetRessource("FonctionNonValide", StringResources.GetCulture());

       public static string rs_FonctionPreviousRecordNonAutorisee => GetRessource("FonctionPreviousRecordNonAutorisee", StringResources.GetCulture());

       public static string rs_Fonctions => GetRessource("Fonctions", StringResources.GetCulture());

       public static string rs_ForcerCalculDansTableur => GetRessource("ForcerCalculDansTableur", StringResources.GetCulture());

       /// <summary>
       /// "Format" begins the colour and style format keys below; "FormatMyReport" and
       /// "FormatMyReportViolet" are distinct.
       /// </summary>
       public static string rs_Format => GetRessource("Format", StringResources.GetCulture());

       public static string rs_FormatageColonnesIncorrect => GetRessource("FormatageColonnesIncorrect", StringResources.GetCulture());

       public static string rs_FormatAutomatique => GetRessource("FormatAutomatique", StringResources.GetCulture());

       /// <summary>
       /// One of several colour-named format keys (Bleu, BleuCiel, BleuTurquoise, Gris, Marron,
       /// Noir, Orange, Rouge, Vert, Violet). Each needs its own entry.
       /// </summary>
       public static string rs_FormatBleu => GetRessource("FormatBleu", StringResources.GetCulture());

       public static string rs_FormatBleuCiel => GetRessource("FormatBleuCiel", StringResources.GetCulture());

       public static string rs_FormatBleuTurquoise => GetRessource("FormatBleuTurquoise", StringResources.GetCulture());

       public static string rs_FormatCellule => GetRessource("FormatCellule", StringResources.GetCulture());

       public static string rs_FormatDeLaZone => GetRessource("FormatDeLaZone", StringResources.GetCulture());

       public static string rs_FormatGris => GetRessource("FormatGris", StringResources.GetCulture());

       public static string rs_FormatMarron => GetRessource("FormatMarron", StringResources.GetCulture());

       public static string rs_FormatMyReport => GetRessource("FormatMyReport", StringResources.GetCulture());

       public static string rs_FormatMyReportViolet => GetRessource("FormatMyReportViolet", StringResources.GetCulture());

       public static string rs_FormatNoir => GetRessource("FormatNoir", StringResources.GetCulture());

       public static string rs_FormatOrange => GetRessource("FormatOrange", StringResources.GetCulture());

       public static string rs_FormatParDefaut => GetRessource("FormatParDefaut", StringResources.GetCulture());

       public static string rs_FormatRouge => GetRessource("FormatRouge", StringResources.GetCulture());

       public static string rs_FormatVert => GetRessource("FormatVert", StringResources.GetCulture());

       public static string rs_FormatViolet => GetRessource("FormatViolet", StringResources.GetCulture());

       public static string rs_FormatZebre => GetRessource("FormatZebre", StringResources.GetCulture());

       /// <summary>
       /// "Formule" and the "Formule…" message keys that follow are separate; a missing one shows
       /// only its own marker.
       /// </summary>
       public static string rs_Formule => GetRessource("Formule", StringResources.GetCulture());

       public static string rs_FormuleBoucleInfinie => GetRessource("FormuleBoucleInfinie", StringResources.GetCulture());

       /// <summary>
       /// The two "FormuleCaseWhen…" keys differ in their endings ("Impair" versus "Minimum3"), and
       /// the digit is part of the second key.
       /// </summary>
       public static string rs_FormuleCaseWhenNombreParametreImpair => GetRessource("FormuleCaseWhenNombreParametreImpair", StringResources.GetCulture());

       public static string rs_FormuleCaseWhenNombreParametreMinimum3 => GetRessource("FormuleCaseWhenNombreParametreMinimum3", StringResources.GetCulture());

       public static string rs_FormuleContenuDansExcelXSelementFormuleExcel => GetRessource("FormuleContenuDansExcelXSelementFormuleExcel", StringResources.GetCulture());

       public static string rs_FormuleIncompatibleExcel => GetRessource("FormuleIncompatibleExcel", StringResources.GetCulture());

       public static string rs_FormuleNbParamIncorrect => GetRessource("FormuleNbParamIncorrect", StringResources.GetCulture());

       public static string rs_FormuleSansParametre => GetRessource("FormuleSansParametre", StringResources.GetCulture());

       public static string rs_FormuleTexteQuoteSimple => GetRessource("FormuleTexteQuoteSimple", StringResources.GetCulture());

       /// <summary>
       /// "FormuleValide" and "FormuleVide" on the next property are two keys.
       /// </summary>
       public static string rs_FormuleValide => GetRessource("FormuleValide", StringResources.GetCulture());

       public static string rs_FormuleVide => GetRessource("FormuleVide", StringResources.GetCulture());

       /// <summary>
       /// "Francais" is spelled without a cedilla, and the entry must match that spelling.
       /// </summary>
       public static string rs_Francais => GetRessource("Francais", StringResources.GetCulture());

       public static string rs_FusionnerLesCellules => GetRessource("FusionnerLesCellules", StringResources.GetCulture());

       public static string rs_FusionnerLesNiveauxDeDetail => GetRessource("FusionnerLesNiveauxDeDetail", StringResources.GetCulture());

       public static string rs_General => GetRessource("General", StringResources.GetCulture());

       /// <summary>
       /// The key spells "GUID" in capitals, unlike "GuidCenter" further down.
       /// </summary>
       public static string rs_GenererGUID => GetRessource("GenererGUID", StringResources.GetCulture());

       public static string rs_GererLesSources => GetRessource("GererLesSources", StringResources.GetCulture());

       public static string rs_GestionDesSources => GetRessource("GestionDesSources", StringResources.GetCulture());

       public static string rs_GestionProjets => GetRessource("GestionProjets", StringResources.GetCulture());

       public static string rs_GestionService => GetRessource("GestionService", StringResources.GetCulture());

       public static string rs_Gras => GetRessource("Gras", StringResources.GetCulture());

       /// <summary>
       /// "Groupe" begins a long run of "Groupe…" keys, each resolved alone.
       /// </summary>
       public static string rs_Groupe => GetRessource("Groupe", StringResources.GetCulture());

       public static string rs_GroupeAffichageTotauxColonne => GetRessource("GroupeAffichageTotauxColonne", StringResources.GetCulture());

       public static string rs_GroupeAffichageTotauxLigne => GetRessource("GroupeAffichageTotauxLigne", StringResources.GetCulture());

       public static string rs_GroupeAlignIndicateurs => GetRessource("GroupeAlignIndicateurs", StringResources.GetCulture());

       /// <summary>
       /// The key is "GroupeIntertionalisation" as written; the entry must carry the same spelling.
       /// </summary>
       public static string rs_GroupeIntertionalisation => GetRessource("GroupeIntertionalisation", StringResources.GetCulture());

       public static string rs_GroupeLegende => GetRessource("GroupeLegende", StringResources.GetCulture());

       public static string rs_GroupeOptionAction => GetRessource("GroupeOptionAction", StringResources.GetCulture());

       public static string rs_GroupeOptionAffichage => GetRessource("GroupeOptionAffichage", StringResources.GetCulture());

       public static string rs_GroupeSparkline => GetRessource("GroupeSparkline", StringResources.GetCulture());

       /// <summary>
       /// Like the "AjoutSparkline…" keys, "GroupeSparklineColonne" and "GroupeSparklineLigne" are
       /// separate entries.
       /// </summary>
       public static string rs_GroupeSparklineColonne => GetRessource("GroupeSparklineColonne", StringResources.GetCulture());

       public static string rs_GroupeSparklineLigne => GetRessource("GroupeSparklineLigne", StringResources.GetCulture());

       public static string rs_GroupeSsTypeGraphique => GetRessource("GroupeSsTypeGraphique", StringResources.GetCulture());

       public static string rs_GroupeTailleGraphique => GetRessource("GroupeTailleGraphique", StringResources.GetCulture());

       public static string rs_GroupeTypeGraphique => GetRessource("GroupeTypeGraphique", StringResources.GetCulture());

       public static string rs_GroupeValeurAbscisses => GetRessource("GroupeValeurAbscisses", StringResources.GetCulture());

       /// <summary>
       /// "GuidCenter" begins four related keys (GuidCenterIncorrect, GuidCenterNonConfigure,
       /// GuidLoginIncorrect), each with its own entry.
       /// </summary>
       public static string rs_GuidCenter => GetRessource("GuidCenter", StringResources.GetCulture());

       public static string rs_GuidCenterIncorrect => GetRessource("GuidCenterIncorrect", StringResources.GetCulture());

       public static string rs_GuidCenterNonConfigure => GetRessource("GuidCenterNonConfigure", StringResources.GetCulture());

       public static string rs_GuidLoginIncorrect => GetRessource("GuidLoginIncorrect", StringResources.GetCulture());

       public static string rs_Hebdomadaire => GetRessource("Hebdomadaire", StringResources.GetCulture());

       /// <summary>
       /// "Heure", "HeureCourte" and "HeureLongue" are three keys, mirroring "Date", "DateCourte"
       /// and "DateLongue".
       /// </summary>
       public static string rs_Heure => GetRessource("Heure", StringResources.GetCulture());

       public static string rs_HeureCourte => GetRessource("HeureCourte", StringResources.GetCulture());

       public static string rs_HeureLongue => GetRessource("HeureLongue", StringResources.GetCulture());

       public static string rs_Hier => GetRessource("Hier", StringResources.GetCulture());

       public static string rs_Horizontal => GetRessource("Horizontal", StringResources.GetCulture());

       public static string rs_Horodatage => GetRessource("Horodatage", StringResources.GetCulture());

       public static string rs_HorodaterLeReport => GetRessource("HorodaterLeReport", StringResources.GetCulture());

       /// <summary>
       /// A missing entry gives "RNF=HTML", 8 characters.
       /// </summary>
       public static string rs_HTML => GetRessource("HTML", StringResources.GetCulture());

       public static string rs_Identifiant => GetRessource("Identifiant", StringResources.GetCulture());

       public static string rs_IgnorerSelection => GetRessource("IgnorerSelection", StringResources.GetCulture());

       public static string rs_ImportationCommenceLigneNo => GetRessource("ImportationCommenceLigneNo", StringResources.GetCulture());

       public static string rs_Importer => GetRessource("Importer", StringResources.GetCulture());

       public static string rs_ImpossibleEnregistrerLeFichier => GetRessource("ImpossibleEnregistrerLeFichier", StringResources.GetCulture());

       /// <summary>
       /// Like every getter, this one never returns null; the worst case is "RNF=IncidentSurvenu".
       /// </summary>
       public static string rs_IncidentSurvenu => GetRessource("IncidentSurvenu", StringResources.GetCulture());

       public static string rs_Incorporer => GetRessource("Incorporer", StringResources.GetCulture());

       public static string rs_Indicateur => GetRessource("Indicateur", StringResources.GetCulture());

       public static string rs_IndicateurEnAmontDesDimensions => GetRessource("IndicateurEnAmontDesDimensions", StringResources.GetCulture());

       /// <summary>
       /// "InferieurA" and "InferieurEgalA" are distinct from "LibelleInferieurStrictA" and
       /// "DescriptionInferieurStrictA".
       /// </summary>
       public static string rs_InferieurA => GetRessource("InferieurA", StringResources.GetCulture());

       public static string rs_InferieurEgalA => GetRessource("InferieurEgalA", StringResources.GetCulture());

       public static string rs_Information => GetRessource("Information", StringResources.GetCulture());

       public static string rs_Informations => GetRessource("Informations", StringResources.GetCulture());

       public static string rs_Installer => GetRessource("Installer", StringResources.GetCulture());

       public static string rs_Interpreteur => GetRessource("Interpreteur", StringResources.GetCulture());

       /// <summary>
       /// "Invalid" and "InvalidActivationKey" on the next property are two keys.
       /// </summary>
       public static string rs_Invalid => GetRessource("Invalid", StringResources.GetCulture());

      public static string rs_InvalidActivationKey => GetRessource("InvalidActivationKey", StringResources.GetCulture());

      public static string rs_InversionDimensionsTableauCroised => GetRessource("InversionDimensionsTableauCroised", StringResources.GetCulture());

       public static string rs_Invisible => GetRessource("Invisible", StringResources.GetCulture());

       public static string rs_Invite => GetRessource("Invite", StringResources.GetCulture());

       /// <summary>
       /// "IsActif" is a third key alongside "Actif" and "Active".
       /// </summary>
       public static string rs_IsActif => GetRessource("IsActif", StringResources.GetCulture());

       public static string rs_Italic => GetRessource("Italic", StringResources.GetCulture());

       public static string rs_Journal => GetRessource("Journal", StringResources.GetCulture());

       public static string rs_JoursRestant => GetRessource("JoursRestant", StringResources.GetCulture());

       /// <summary>
       /// Start of the "Label…" keys; both French and English words follow the "Label" prefix, and
       /// each key resolves alone.
       /// </summary>
       public static string rs_LabelCle => GetRessource("LabelCle", StringResources.GetCulture());

       public static string rs_LabelCleDesactivation => GetRessource("LabelCleDesactivation", StringResources.GetCulture());

       public static string rs_LabelCodeProlongation => GetRessource("LabelCodeProlongation", StringResources.GetCulture());

       public static string rs_LabelCodeTempo => GetRessource("LabelCodeTempo", StringResources.GetCulture());

       public static string rs_LabelCouleurFond => GetRessource("LabelCouleurFond", StringResources.GetCulture());

       public static string rs_LabelCouleurMenuHover => GetRessource("LabelCouleurMenuHover", StringResources.GetCulture());

       public static string rs_LabelCouleurMenuTextHover => GetRessource("LabelCouleurMenuTextHover", StringResources.GetCulture());

       public static string rs_LabelCouleurTexte => GetRessource("LabelCouleurTexte", StringResources.GetCulture());

       public static string rs_LabelCouleurTexteBienvenue => GetRessource("LabelCouleurTexteBienvenue", StringResources.GetCulture());

       public static string rs_LabelCouleurTexteTitre => GetRessource("LabelCouleurTexteTitre", StringResources.GetCulture());

       public static string rs_LabelCustomTitle => GetRessource("LabelCustomTitle", StringResources.GetCulture());

       public static string rs_LabelFooterBackgroundColor => GetRessource("LabelFooterBackgroundColor", StringResources.GetCulture());

       public static string rs_LabelLicence => GetRessource("LabelLicence", StringResources.GetCulture());

       /// <summary>
       /// The digits "1" and "2" distinguish this key from the next one; both entries are needed.
       /// </summary>
       public static string rs_LabelListBackgroundColor1 => GetRessource("LabelListBackgroundColor1", StringResources.GetCulture());

       public static string rs_LabelListBackgroundColor2 => GetRessource("LabelListBackgroundColor2", StringResources.GetCulture());

       public static string rs_LabelMenuBackgroundColor => GetRessource("LabelMenuBackgroundColor", StringResources.GetCulture());

       public static string rs_LabelProfil => GetRessource("LabelProfil", StringResources.GetCulture());

       public static string rs_LabelStatut => GetRessource("LabelStatut", StringResources.GetCulture());

       /// <summary>
       /// "Langue", "LangueEC" and "LangueUtilisateur" are three separate keys.
       /// </summary>
       public static string rs_Langue => GetRessource("Langue", StringResources.GetCulture());

       public static string rs_LangueEC => GetRessource("LangueEC", StringResources.GetCulture());

       public static string rs_LangueUtilisateur => GetRessource("LangueUtilisateur", StringResources.GetCulture());

       public static string rs_LargeurFixe => GetRessource("LargeurFixe", StringResources.GetCulture());

       /// <summary>
       /// "Libelle" begins a group of "Libelle…" keys; "LibelleEspace", "LibellePointVirgule",
       /// "LibelleTabulation" and "LibelleVirgule" are distinct from "Espace", "PointVirgule",
       /// "Tabulation" and "Virgule".
       /// </summary>
       public static string rs_Libelle => GetRessource("Libelle", StringResources.GetCulture());

       public static string rs_LibelleAutre => GetRessource("LibelleAutre", StringResources.GetCulture());

       public static string rs_LibelleCommenceLigneNo => GetRessource("LibelleCommenceLigneNo", StringResources.GetCulture());

       public static string rs_LibelleDuSousTotal => GetRessource("LibelleDuSousTotal", StringResources.GetCulture());

       public static string rs_LibelleDuTotal => GetRessource("LibelleDuTotal", StringResources.GetCulture());

       public static string rs_LibelleDynamique => GetRessource("LibelleDynamique", StringResources.GetCulture());

       public static string rs_LibelleEspace => GetRessource("LibelleEspace", StringResources.GetCulture());

       public static string rs_LibelleInferieurStrictA => GetRessource("LibelleInferieurStrictA", StringResources.GetCulture());

       public static string rs_LibelleListing => GetRessource("LibelleListing", StringResources.GetCulture());

       public static string rs_LibellePointVirgule => GetRessource("LibellePointVirgule", StringResources.GetCulture());

       public static string rs_LibellesDesChampsDoiventEtreUnique => GetRessource("LibellesDesChampsDoiventEtreUnique", StringResources.GetCulture());

       public static string rs_LibelleSuperieurStrictA => GetRessource("LibelleSuperieurStrictA", StringResources.GetCulture());

       public static string rs_LibelleTabulation => GetRessource("LibelleTabulation", StringResources.GetCulture());

       public static string rs_LibelleValeur => GetRessource("LibelleValeur", StringResources.GetCulture());

       public static string rs_LibelleVirgule => GetRessource("LibelleVirgule", StringResources.GetCulture());

       /// <summary>
       /// "LicenceNonValide" and "LicenceNonVide" on the next property differ only near the end and
       /// are independent.
       /// </summary>
       public static string rs_LicenceNonValide => GetRessource("LicenceNonValide", StringResources.GetCulture());

       public static string rs_LicenceNonVide => GetRessource("LicenceNonVide", StringResources.GetCulture());

       /// <summary>
       /// "Ligne", "Liste" and the "Liste…" keys that follow are each separate entries.
       /// </summary>
       public static string rs_Ligne => GetRessource("Ligne", StringResources.GetCulture());

       public static string rs_Liste => GetRessource("Liste", StringResources.GetCulture());

       public static string rs_ListeChamp => GetRessource("ListeChamp", StringResources.GetCulture());

       public static string rs_ListeDeroulante => GetRessource("ListeDeroulante", StringResources.GetCulture());

       public static string rs_ListeDesChampsPourLeReport => GetRessource("ListeDesChampsPourLeReport", StringResources.GetCulture());

       public static string rs_ListeDesFeuillesDetails => GetRessource("ListeDesFeuillesDetails", StringResources.GetCulture());

       public static string rs_ListeDesTris => GetRessource("ListeDesTris", StringResources.GetCulture());

       public static string rs_ListeDiffusions => GetRessource("ListeDiffusions", StringResources.GetCulture());

       public static string rs_ListeDossiers => GetRessource("ListeDossiers", StringResources.GetCulture());

       public static string rs_ListeModeles => GetRessource("ListeModeles", StringResources.GetCulture());

       public static string rs_ListeProjet => GetRessource("ListeProjet", StringResources.GetCulture());

       public static string rs_ListeRapports => GetRessource("ListeRapports", StringResources.GetCulture());

       public static string rs_ListeSources => GetRessource("ListeSources", StringResources.GetCulture());

       public static string rs_ListeUtilisateurs => GetRessource("ListeUtilisateurs", StringResources.GetCulture());

       public static string rs_Listing => GetRessource("Listing", StringResources.GetCulture());

       public static string rs_Loading => GetRessource("Loading", StringResources.GetCulture());

       /// <summary>
       /// Four "Locatif…" keys (BientotTermined, OfflineDepassed, OfflinePasDepassed, Termined) are
       /// looked up exactly as spelled.
       /// </summary>
       public static string rs_LocatifBientotTermined => GetRessource("LocatifBientotTermined", StringResources.GetCulture());

       public static string rs_LocatifOfflineDepassed => GetRessource("LocatifOfflineDepassed", StringResources.GetCulture());

       public static string rs_LocatifOfflinePasDepassed => GetRessource("LocatifOfflinePasDepassed", StringResources.GetCulture());

       public static string rs_LocatifTermined => GetRessource("LocatifTermined", StringResources.GetCulture());

       /// <summary>
       /// "Login" is separate from the "Login…" keys and from "LoginIncorrect".
       /// </summary>
       public static string rs_Login => GetRessource("Login", StringResources.GetCulture());

      public static string rs_LoginEtGuidDejaPresent => GetRessource("LoginEtGuidDejaPresent", StringResources.GetCulture());

      public static string rs_LoginIncorrect => GetRessource("LoginIncorrect", StringResources.GetCulture());

      public static string rs_Logique => GetRessource("Logique", StringResources.GetCulture());

       public static string rs_MaitreDetail => GetRessource("MaitreDetail", StringResources.GetCulture());

       public static string rs_Manuelle => GetRessource("Manuelle", StringResources.GetCulture());

       public static string rs_Masque => GetRessource("Masque", StringResources.GetCulture());

       public static string rs_Mathematiques => GetRessource("Mathematiques", StringResources.GetCulture());

       public static string rs_Maximum => GetRessource("Maximum", StringResources.GetCulture());

       public static string rs_Mensuelle => GetRessource("Mensuelle", StringResources.GetCulture());

       /// <summary>
       /// The key contains an accented "é" ("MesChampsCalculés"); the entry must use the same
       /// character.
       /// </summary>
       public static string rs_MesChampsCalculés => GetRessource("MesChampsCalculés", StringResources.GetCulture());

       public static string rs_MesFavoris => GetRessource("MesFavoris", StringResources.GetCulture());

       public static string rs_Message => GetRessource("Message", StringResources.GetCulture());

       /// <summary>
       /// Three "MessageConfirmationSurcharge…" keys (SousTotaux, Totaux, Valeurs), each separate.
       /// </summary>
       public static string rs_MessageConfirmationSurchargeSousTotaux => GetRessource("MessageConfirmationSurchargeSousTotaux", StringResources.GetCulture());

       public static string rs_MessageConfirmationSurchargeTotaux => GetRessource("MessageConfirmationSurchargeTotaux", StringResources.GetCulture());

       public static string rs_MessageConfirmationSurchargeValeurs => GetRessource("MessageConfirmationSurchargeValeurs", StringResources.GetCulture());

       public static string rs_MessageDoitEtreRenseigneSiTitre => GetRessource("MessageDoitEtreRenseigneSiTitre", StringResources.GetCulture());

       public static string rs_MessageErreur => GetRessource("MessageErreur", StringResources.GetCulture());

       public static string rs_MessageSaisie => GetRessource("MessageSaisie", StringResources.GetCulture());

       public static string rs_MessageTest => GetRessource("MessageTest", StringResources.GetCulture());

       public static string rs_Mesures => GetRessource("Mesures", StringResources.GetCulture());

       public static string rs_MettreAJourCondition => GetRessource("MettreAJourCondition", StringResources.GetCulture());

       public static string rs_MettreAJourEntete => GetRessource("MettreAJourEntete", StringResources.GetCulture());

       /// <summary>
       /// A missing entry gives "RNF=MHT", 7 characters.
       /// </summary>
       public static string rs_MHT => GetRessource("MHT", StringResources.GetCulture());

       public static string rs_Minimum => GetRessource("Minimum", StringResources.GetCulture());

       public static string rs_MiseAJourFavori => GetRessource("MiseAJourFavori", StringResources.GetCulture());

       public static string rs_MiseEnPageDesReportsEnRupture => GetRessource("MiseEnPageDesReportsEnRupture", StringResources.GetCulture());

       public static string rs_ModeleSansChargementMaximumDates => GetRessource("ModeleSansChargementMaximumDates", StringResources.GetCulture());

       public static string rs_ModeLocatif => GetRessource("ModeLocatif", StringResources.GetCulture());

       /// <summary>
       /// The key is "ModePasseVide", distinct from "MotDePasseVide" and "AncienMotdePasseVide";
       /// each is its own entry.
       /// </summary>
       public static string rs_ModePasseVide => GetRessource("ModePasseVide", StringResources.GetCulture());

       public static string rs_ModePlan => GetRessource("ModePlan", StringResources.GetCulture());

       public static string rs_ModeSeparationChamp => GetRessource("ModeSeparationChamp", StringResources.GetCulture());

       public static string rs_ModificationAgregation => GetRessource("ModificationAgregation", StringResources.GetCulture());

       public static string rs_ModificationDuMasqueAffichageChamp => GetRessource("ModificationDuMasqueAffichageChamp", StringResources.GetCulture());

       public static string rs_ModificationElement => GetRessource("ModificationElement", StringResources.GetCulture());

       public static string rs_ModificationElementSaisie => GetRessource("ModificationElementSaisie", StringResources.GetCulture());

       public static string rs_ModificationProjet => GetRessource("ModificationProjet", StringResources.GetCulture());

       public static string rs_ModificationSousTotalChamp => GetRessource("ModificationSousTotalChamp", StringResources.GetCulture());

       public static string rs_ModificationVisibiliteChamp => GetRessource("ModificationVisibiliteChamp", StringResources.GetCulture());

       public static string rs_Modifier => GetRessource("Modifier", StringResources.GetCulture());

       public static string rs_ModifierChampCalculed => GetRessource("ModifierChampCalculed", StringResources.GetCulture());

       public static string rs_ModifierFiltre => GetRessource("ModifierFiltre", StringResources.GetCulture());

       public static string rs_ModifierMotDePasse => GetRessource("ModifierMotDePasse", StringResources.GetCulture());

       public static string rs_Mois => GetRessource("Mois", StringResources.GetCulture());

       public static string rs_MoisDernier => GetRessource("MoisDernier", StringResources.GetCulture());

       public static string rs_MoisProchain => GetRessource("MoisProchain", StringResources.GetCulture());

       public static string rs_Monetaire => GetRessource("Monetaire", StringResources.GetCulture());

       public static string rs_Monter => GetRessource("Monter", StringResources.GetCulture());

       public static string rs_MonterFiltre => GetRessource("MonterFiltre", StringResources.GetCulture());

       /// <summary>
       /// "MotdePasse…" keys use a lower-case "d", while "MotDePasseVide" further down uses an
       /// upper-case "D". The literals must match the entries exactly.
       /// </summary>
       public static string rs_MotdePasse => GetRessource("MotdePasse", StringResources.GetCulture());

       public static string rs_MotdePasseConfirm => GetRessource("MotdePasseConfirm", StringResources.GetCulture());

       public static string rs_MotdePasseConfirmVide => GetRessource("MotdePasseConfirmVide", StringResources.GetCulture());

       public static string rs_MotdePasseInvalide => GetRessource("MotdePasseInvalide", StringResources.GetCulture());

       public static string rs_MotdePasseNew => GetRessource("MotdePasseNew", StringResources.GetCulture());

       public static string rs_MotdePasseNewVide => GetRessource("MotdePasseNewVide", StringResources.GetCulture());

       public static string rs_MotdePasseNonIdentiques => GetRessource("MotdePasseNonIdentiques", StringResources.GetCulture());

       /// <summary>
       /// Upper-case "D" in "MotDePasseVide", unlike the "MotdePasse…" keys above; a separate entry
       /// from "MotdePasseNewVide" and "MotdePasseConfirmVide".
       /// </summary>
       public static string rs_MotDePasseVide => GetRessource("MotDePasseVide", StringResources.GetCulture());

       public static string rs_Moyenne => GetRessource("Moyenne", StringResources.GetCulture());

       public static string rs_Multiplication => GetRessource("Multiplication", StringResources.GetCulture());

       public static string rs_MySystemInaccessible => GetRessource("MySystemInaccessible", StringResources.GetCulture());

      /// <summary>
      /// An English-worded key, "NamedAccess", separate from "ProductAccesNamed" and the other
      /// "ProductAcces…" keys.
      /// </summary>
      public static string rs_NamedAccess => GetRessource("NamedAccess", StringResources.GetCulture());

       public static string rs_NbOccurencesDifferentes => GetRessource("NbOccurencesDifferentes", StringResources.GetCulture());

       public static string rs_NeCommencePasPar => GetRessource("NeCommencePasPar", StringResources.GetCulture());

       public static string rs_NeContientPas => GetRessource("NeContientPas", StringResources.GetCulture());

       public static string rs_NeFinitPasPar => GetRessource("NeFinitPasPar", StringResources.GetCulture());

       public static string rs_NePasAppliquerFormat => GetRessource("NePasAppliquerFormat", StringResources.GetCulture());

       public static string rs_NeSaisPas => GetRessource("NeSaisPas", StringResources.GetCulture());

       public static string rs_NEstPasRenseigne => GetRessource("NEstPasRenseigne", StringResources.GetCulture());

       public static string rs_NettoyerJournal => GetRessource("NettoyerJournal", StringResources.GetCulture());

       /// <summary>
       /// A missing entry gives "RNF=No", 6 characters. "No" and "Not" further down are separate
       /// keys.
       /// </summary>
       public static string rs_No => GetRessource("No", StringResources.GetCulture());

       public static string rs_NoAccesOrNamedKeySpecified => GetRessource("NoAccesOrNamedKeySpecified", StringResources.GetCulture());

       public static string rs_NoCenterKeySpecified => GetRessource("NoCenterKeySpecified", StringResources.GetCulture());

       public static string rs_NoDocument => GetRessource("NoDocument", StringResources.GetCulture());

       public static string rs_NoEmptyLogin => GetRessource("NoEmptyLogin", StringResources.GetCulture());

       public static string rs_NoFolder => GetRessource("NoFolder", StringResources.GetCulture());

       public static string rs_NoLoginSet => GetRessource("NoLoginSet", StringResources.GetCulture());

       public static string rs_Nom => GetRessource("Nom", StringResources.GetCulture());

       /// <summary>
       /// The digit "2" is part of the key "Nom2Points".
       /// </summary>
       public static string rs_Nom2Points => GetRessource("Nom2Points", StringResources.GetCulture());

       public static string rs_Nombre => GetRessource("Nombre", StringResources.GetCulture());

       public static string rs_NombreConnecte => GetRessource("NombreConnecte", StringResources.GetCulture());

       public static string rs_NombreDe => GetRessource("NombreDe", StringResources.GetCulture());

       public static string rs_NombreDeCelluleEntreDeuxReportsEnColonne => GetRessource("NombreDeCelluleEntreDeuxReportsEnColonne", StringResources.GetCulture());

       public static string rs_NombreDeCelluleEntreDeuxReportsEnLigne => GetRessource("NombreDeCelluleEntreDeuxReportsEnLigne", StringResources.GetCulture());

       /// <summary>
       /// "NombreDe" and "NombreDeSansDoublon" are separate keys, as are "SansDoublon" and
       /// "SansDoublons".
       /// </summary>
       public static string rs_NombreDeSansDoublon => GetRessource("NombreDeSansDoublon", StringResources.GetCulture());

       public static string rs_NombreMaximumDeLignesListesChoix => GetRessource("NombreMaximumDeLignesListesChoix", StringResources.GetCulture());

       public static string rs_NombreOccurence => GetRessource("NombreOccurence", StringResources.GetCulture());

       public static string rs_NomDeLaValeur => GetRessource("NomDeLaValeur", StringResources.GetCulture());

       public static string rs_NomDoiventEtreUniques => GetRessource("NomDoiventEtreUniques", StringResources.GetCulture());

       public static string rs_NomSource => GetRessource("NomSource", StringResources.GetCulture());

       public static string rs_NomZone => GetRessource("NomZone", StringResources.GetCulture());

       public static string rs_NomZoneReport => GetRessource("NomZoneReport", StringResources.GetCulture());

       public static string rs_NonCompatibleExcel => GetRessource("NonCompatibleExcel", StringResources.GetCulture());

       public static string rs_NonCompatibleSQL => GetRessource("NonCompatibleSQL", StringResources.GetCulture());

       public static string rs_NonComprisEntre => GetRessource("NonComprisEntre", StringResources.GetCulture());

       public static string rs_NoRegisterDone => GetRessource("NoRegisterDone", StringResources.GetCulture());

       public static string rs_NoReporting => GetRessource("NoReporting", StringResources.GetCulture());

       /// <summary>
       /// "Not" and "DescriptionNot" are separate, as are "Not" and "No".
       /// </summary>
       public static string rs_Not => GetRessource("Not", StringResources.GetCulture());

       public static string rs_NoUnRegisterDone => GetRessource("NoUnRegisterDone", StringResources.GetCulture());

       public static string rs_NouveauChamp => GetRessource("NouveauChamp", StringResources.GetCulture());

       /// <summary>
       /// The key "NouveauChamp_0_" (15 characters) keeps both underscores and the digit, so a
       /// failed lookup returns "RNF=NouveauChamp_0_", 19 characters. GetRessource returns the
       /// stored text unchanged.
       /// </summary>
       public static string rs_NouveauChamp_0_ => GetRessource("NouveauChamp_0_", StringResources.GetCulture());

       public static string rs_NouveauDossier => GetRessource("NouveauDossier", StringResources.GetCulture());

       public static string rs_NouveauFiltre => GetRessource("NouveauFiltre", StringResources.GetCulture());

       public static string rs_NouvelElement => GetRessource("NouvelElement", StringResources.GetCulture());

       public static string rs_NouvelElementSaisie => GetRessource("NouvelElementSaisie", StringResources.GetCulture());

       public static string rs_NouvelleInvite => GetRessource("NouvelleInvite", StringResources.GetCulture());

       public static string rs_NouvelleListe => GetRessource("NouvelleListe", StringResources.GetCulture());

       public static string rs_NouvelleZone => GetRessource("NouvelleZone", StringResources.GetCulture());

       /// <summary>
       /// Eight "Nuance…" keys follow, naming colour pairs in both orders ("NuanceBleuRouge" and
       /// "NuanceRougeBleu"); every order is a separate entry.
       /// </summary>
       public static string rs_NuanceBleuRouge => GetRessource("NuanceBleuRouge", StringResources.GetCulture());

       public static string rs_NuanceJauneRouge => GetRessource("NuanceJauneRouge", StringResources.GetCulture());

       public static string rs_NuanceJauneVert => GetRessource("NuanceJauneVert", StringResources.GetCulture());

       public static string rs_NuanceRougeBleu => GetRessource("NuanceRougeBleu", StringResources.GetCulture());

       public static string rs_NuanceRougeJaune => GetRessource("NuanceRougeJaune", StringResources.GetCulture());

       public static string rs_NuanceRougeVert => GetRessource("NuanceRougeVert", StringResources.GetCulture());

       public static string rs_NuanceVertJaune => GetRessource("NuanceVertJaune", StringResources.GetCulture());

       public static string rs_NuanceVertRouge => GetRessource("NuanceVertRouge", StringResources.GetCulture());

       /// <summary>
       /// A missing entry gives "RNF=OK", 6 characters.
       /// </summary>
       public static string rs_OK => GetRessource("OK", StringResources.GetCulture());

       public static string rs_OldPasswordMustBeDifferent => GetRessource("OldPasswordMustBeDifferent", StringResources.GetCulture());

       public static string rs_OngletFiltreRuptureAlerte => GetRessource("OngletFiltreRuptureAlerte", StringResources.GetCulture());

       public static string rs_OngletProprieteGraphique => GetRessource("OngletProprieteGraphique", StringResources.GetCulture());

       public static string rs_OngletProprieteZoneTableau => GetRessource("OngletProprieteZoneTableau", StringResources.GetCulture());

       public static string rs_Operateur => GetRessource("Operateur", StringResources.GetCulture());

       public static string rs_Operation => GetRessource("Operation", StringResources.GetCulture());

       public static string rs_Option => GetRessource("Option", StringResources.GetCulture());

       public static string rs_OptionListing => GetRessource("OptionListing", StringResources.GetCulture());

       public static string rs_Options => GetRessource("Options", StringResources.GetCulture());

       public static string rs_OptionsReport => GetRessource("OptionsReport", StringResources.GetCulture());

       public static string rs_OrdonnerTri => GetRessource("OrdonnerTri", StringResources.GetCulture());

       public static string rs_Orientation => GetRessource("Orientation", StringResources.GetCulture());

       /// <summary>
       /// "Ou" and "OuSiValeur" on the next property are two keys.
       /// </summary>
       public static string rs_Ou => GetRessource("Ou", StringResources.GetCulture());

       public static string rs_OuSiValeur => GetRessource("OuSiValeur", StringResources.GetCulture());

       public static string rs_Outils => GetRessource("Outils", StringResources.GetCulture());

       public static string rs_Ouvrir => GetRessource("Ouvrir", StringResources.GetCulture());

       public static string rs_OuvrirSource => GetRessource("OuvrirSource", StringResources.GetCulture());

       public static string rs_Page => GetRessource("Page", StringResources.GetCulture());

       public static string rs_Parametres => GetRessource("Parametres", StringResources.GetCulture());

       public static string rs_ParametresConnexionInvalide => GetRessource("ParametresConnexionInvalide", StringResources.GetCulture());

       public static string rs_ParametresConnexionValides => GetRessource("ParametresConnexionValides", StringResources.GetCulture());

       public static string rs_ParametreVide => GetRessource("ParametreVide", StringResources.GetCulture());

       public static string rs_ParChampAgrege => GetRessource("ParChampAgrege", StringResources.GetCulture());

       public static string rs_Parcourir => GetRessource("Parcourir", StringResources.GetCulture());

       public static string rs_ParDefaut => GetRessource("ParDefaut", StringResources.GetCulture());

       /// <summary>
       /// "ParentheseFerIntrouvableFonction" and "ParentheseOuvIntrouvableFonction" use "Fer" and
       /// "Ouv" in the same place as the "Crochet…" keys.
       /// </summary>
       public static string rs_ParentheseFerIntrouvableFonction => GetRessource("ParentheseFerIntrouvableFonction", StringResources.GetCulture());

       public static string rs_ParentheseOuvIntrouvableFonction => GetRessource("ParentheseOuvIntrouvableFonction", StringResources.GetCulture());

       public static string rs_ParentNonVisible => GetRessource("ParentNonVisible", StringResources.GetCulture());

       public static string rs_ParIndicateur => GetRessource("ParIndicateur", StringResources.GetCulture());

       public static string rs_ParLeBas => GetRessource("ParLeBas", StringResources.GetCulture());

       public static string rs_ParLeHaut => GetRessource("ParLeHaut", StringResources.GetCulture());

       public static string rs_ParRapport => GetRessource("ParRapport", StringResources.GetCulture());

       public static string rs_ParRapportA => GetRessource("ParRapportA", StringResources.GetCulture());

       public static string rs_ParSonNom => GetRessource("ParSonNom", StringResources.GetCulture());

       public static string rs_ParSonNumero => GetRessource("ParSonNumero", StringResources.GetCulture());

       public static string rs_PasDeRepetition => GetRessource("PasDeRepetition", StringResources.GetCulture());

       /// <summary>
       /// "Password" is separate from the French-worded "MotdePasse" keys, and "PasswordChanged" is
       /// separate again.
       /// </summary>
       public static string rs_Password => GetRessource("Password", StringResources.GetCulture());

       public static string rs_PasswordChanged => GetRessource("PasswordChanged", StringResources.GetCulture());

       /// <summary>
       /// A missing entry gives "RNF=PDF", 7 characters.
       /// </summary>
       public static string rs_PDF => GetRessource("PDF", StringResources.GetCulture());

       public static string rs_Personnalise => GetRessource("Personnalise", StringResources.GetCulture());

       public static string rs_PerteModificationVVContinuer => GetRessource("PerteModificationVVContinuer", StringResources.GetCulture());

       public static string rs_PiedPage => GetRessource("PiedPage", StringResources.GetCulture());

       public static string rs_PlageCellule => GetRessource("PlageCellule", StringResources.GetCulture());

       public static string rs_Podium => GetRessource("Podium", StringResources.GetCulture());

       public static string rs_PointVirgule => GetRessource("PointVirgule", StringResources.GetCulture());

       public static string rs_Police => GetRessource("Police", StringResources.GetCulture());

       public static string rs_Pourcentage => GetRessource("Pourcentage", StringResources.GetCulture());

       public static string rs_PourcentageDecimal => GetRessource("PourcentageDecimal", StringResources.GetCulture());

       /// <summary>
       /// The digits "0" and "1" are part of the key "PoweredBy0MarqueDe1". The text is returned as
       /// stored, and any further composition belongs to the caller.
       /// </summary>
       public static string rs_PoweredBy0MarqueDe1 => GetRessource("PoweredBy0MarqueDe1", StringResources.GetCulture());

       public static string rs_Precedent => GetRessource("Precedent", StringResources.GetCulture());

       public static string rs_Preferences => GetRessource("Preferences", StringResources.GetCulture());

       public static string rs_Premiere => GetRessource("Premiere", StringResources.GetCulture());

       public static string rs_Preselection => GetRessource("Preselection", StringResources.GetCulture());

       public static string rs_Presentation => GetRessource("Presentation", StringResources.GetCulture());

       public static string rs_Previsualisation => GetRessource("Previsualisation", StringResources.GetCulture());

       /// <summary>
       /// Four "ProductAcces…" keys (plain, AndNamed, AndOrNamed, Named) are independent entries.
       /// </summary>
       public static string rs_ProductAcces => GetRessource("ProductAcces", StringResources.GetCulture());

       public static string rs_ProductAccesAndNamed => GetRessource("ProductAccesAndNamed", StringResources.GetCulture());

       public static string rs_ProductAccesAndOrNamed => GetRessource("ProductAccesAndOrNamed", StringResources.GetCulture());

       public static string rs_ProductAccesNamed => GetRessource("ProductAccesNamed", StringResources.GetCulture());

       /// <summary>
       /// "ProductAlreadyActive" and "ProductAlreadyInActive" on the next property differ by "In"
       /// and are separate.
       /// </summary>
       public static string rs_ProductAlreadyActive => GetRessource("ProductAlreadyActive", StringResources.GetCulture());

       public static string rs_ProductAlreadyInActive => GetRessource("ProductAlreadyInActive", StringResources.GetCulture());

       public static string rs_ProductNameAlreadyActive => GetRessource("ProductNameAlreadyActive", StringResources.GetCulture());

       public static string rs_ProfilInvalidSelection => GetRessource("ProfilInvalidSelection", StringResources.GetCulture());

       public static string rs_ProfilNonVide => GetRessource("ProfilNonVide", StringResources.GetCulture());

       public static string rs_ProjectName => GetRessource("ProjectName", StringResources.GetCulture());

       public static string rs_Projet => GetRessource("Projet", StringResources.GetCulture());

       public static string rs_ProjetIntrouvable => GetRessource("ProjetIntrouvable", StringResources.GetCulture());

       public static string rs_ProjetPrevisuInconnu => GetRessource("ProjetPrevisuInconnu", StringResources.GetCulture());

       public static string rs_ProlongationReussie => GetRessource("ProlongationReussie", StringResources.GetCulture());

       /// <summary>
       /// "Prop" begins a long run of property-label keys, each resolved separately under the
       /// current culture.
       /// </summary>
       public static string rs_PropDistanceRupture => GetRessource("PropDistanceRupture", StringResources.GetCulture());

       public static string rs_PropHasTCD => GetRessource("PropHasTCD", StringResources.GetCulture());

       public static string rs_PropHasZoneReport => GetRessource("PropHasZoneReport", StringResources.GetCulture());

       public static string rs_PropHauteurGraphe => GetRessource("PropHauteurGraphe", StringResources.GetCulture());

       public static string rs_PropIndicateursAmont => GetRessource("PropIndicateursAmont", StringResources.GetCulture());

       public static string rs_PropIsAffecterMasque => GetRessource("PropIsAffecterMasque", StringResources.GetCulture());

       public static string rs_PropIsAfficheLibelleColonne => GetRessource("PropIsAfficheLibelleColonne", StringResources.GetCulture());

       public static string rs_PropIsAfficheLibelleIndicateur => GetRessource("PropIsAfficheLibelleIndicateur", StringResources.GetCulture());

       public static string rs_PropIsAfficheLibelleLigne => GetRessource("PropIsAfficheLibelleLigne", StringResources.GetCulture());

       public static string rs_PropIsAfficheLibelleListing => GetRessource("PropIsAfficheLibelleListing", StringResources.GetCulture());

       public static string rs_PropIsAfficherAll => GetRessource("PropIsAfficherAll", StringResources.GetCulture());

       public static string rs_PropIsAutoFit => GetRessource("PropIsAutoFit", StringResources.GetCulture());

       public static string rs_PropIsCreerLien => GetRessource("PropIsCreerLien", StringResources.GetCulture());

       public static string rs_PropIsCreerZoneListing => GetRessource("PropIsCreerZoneListing", StringResources.GetCulture());

       public static string rs_PropIsDetail => GetRessource("PropIsDetail", StringResources.GetCulture());

       public static string rs_PropIsExecuterAvecGraphe => GetRessource("PropIsExecuterAvecGraphe", StringResources.GetCulture());

       public static string rs_PropIsFiltreAuto => GetRessource("PropIsFiltreAuto", StringResources.GetCulture());

       public static string rs_PropIsGrapheSansSsTotaux => GetRessource("PropIsGrapheSansSsTotaux", StringResources.GetCulture());

       public static string rs_PropIsGraphique3D => GetRessource("PropIsGraphique3D", StringResources.GetCulture());

       public static string rs_PropIsIncludeZoneNomChamp => GetRessource("PropIsIncludeZoneNomChamp", StringResources.GetCulture());

       public static string rs_PropIsLegende => GetRessource("PropIsLegende", StringResources.GetCulture());

       public static string rs_PropIsListeAvecMacro => GetRessource("PropIsListeAvecMacro", StringResources.GetCulture());

       public static string rs_PropIsMaitre => GetRessource("PropIsMaitre", StringResources.GetCulture());

       public static string rs_PropIsTCDACote => GetRessource("PropIsTCDACote", StringResources.GetCulture());

       public static string rs_PropIsTCDFeuille => GetRessource("PropIsTCDFeuille", StringResources.GetCulture());

       public static string rs_PropLargeurGraphe => GetRessource("PropLargeurGraphe", StringResources.GetCulture());

       public static string rs_Proprietaire => GetRessource("Proprietaire", StringResources.GetCulture());

       public static string rs_ProprieteAlerte => GetRessource("ProprieteAlerte", StringResources.GetCulture());

       public static string rs_ProprieteChamp => GetRessource("ProprieteChamp", StringResources.GetCulture());

       public static string rs_ProprieteDuneDimension => GetRessource("ProprieteDuneDimension", StringResources.GetCulture());

       public static string rs_ProprieteDunIndicateur => GetRessource("ProprieteDunIndicateur", StringResources.GetCulture());

       public static string rs_Proprietes => GetRessource("Proprietes", StringResources.GetCulture());

       public static string rs_ProprietesDuReport => GetRessource("ProprietesDuReport", StringResources.GetCulture());

       public static string rs_ProprieteSource => GetRessource("ProprieteSource", StringResources.GetCulture());

       /// <summary>
       /// Ten "PropTypeGraphique…" keys follow; "PropTypeGraphiqueEmpile" and
       /// "PropTypeGraphiqueEmpile100" differ only by the digits.
       /// </summary>
       public static string rs_PropTypeGraphiqueAire => GetRessource("PropTypeGraphiqueAire", StringResources.GetCulture());

       public static string rs_PropTypeGraphiqueBarre => GetRessource("PropTypeGraphiqueBarre", StringResources.GetCulture());

       public static string rs_PropTypeGraphiqueClassique => GetRessource("PropTypeGraphiqueClassique", StringResources.GetCulture());

       public static string rs_PropTypeGraphiqueCourbe => GetRessource("PropTypeGraphiqueCourbe", StringResources.GetCulture());

       public static string rs_PropTypeGraphiqueEmpile => GetRessource("PropTypeGraphiqueEmpile", StringResources.GetCulture());

       public static string rs_PropTypeGraphiqueEmpile100 => GetRessource("PropTypeGraphiqueEmpile100", StringResources.GetCulture());

       public static string rs_PropTypeGraphiqueHist => GetRessource("PropTypeGraphiqueHist", StringResources.GetCulture());

       public static string rs_PropTypeGraphiqueNuage => GetRessource("PropTypeGraphiqueNuage", StringResources.GetCulture());

       public static string rs_PropTypeGraphiqueRadar => GetRessource("PropTypeGraphiqueRadar", StringResources.GetCulture());

       public static string rs_PropTypeGraphiqueSecteur => GetRessource("PropTypeGraphiqueSecteur", StringResources.GetCulture());

       /// <summary>
       /// The digits "1" and "2" distinguish this key from the next one.
       /// </summary>
       public static string rs_PtVirgule1Necessaire => GetRessource("PtVirgule1Necessaire", StringResources.GetCulture());

       public static string rs_PtVirgule2Necessaire => GetRessource("PtVirgule2Necessaire", StringResources.GetCulture());

       public static string rs_Quadrimestrielle => GetRessource("Quadrimestrielle", StringResources.GetCulture());

       public static string rs_Qualification => GetRessource("Qualification", StringResources.GetCulture());

       /// <summary>
       /// The key contains an accented "è" ("Quatrième"), while "Troisieme" further down has no
       /// accent. Each literal must match its entry.
       /// </summary>
       public static string rs_Quatrième => GetRessource("Quatrième", StringResources.GetCulture());

       public static string rs_QuelleFormeAffichage => GetRessource("QuelleFormeAffichage", StringResources.GetCulture());

       public static string rs_Question => GetRessource("Question", StringResources.GetCulture());

       public static string rs_Quitter => GetRessource("Quitter", StringResources.GetCulture());

       public static string rs_Quotidienne => GetRessource("Quotidienne", StringResources.GetCulture());

       /// <summary>
       /// "Rafraichir" and "RafraichirListeChamp" on the next property are separate, as are
       /// "Actualiser" and "ActualiserListe".
       /// </summary>
       public static string rs_Rafraichir => GetRessource("Rafraichir", StringResources.GetCulture());

       public static string rs_RafraichirListeChamp => GetRessource("RafraichirListeChamp", StringResources.GetCulture());

       public static string rs_Rang => GetRessource("Rang", StringResources.GetCulture());

       public static string rs_RangPasAssocieAutreModification => GetRessource("RangPasAssocieAutreModification", StringResources.GetCulture());

       public static string rs_ReactiverSelection => GetRessource("ReactiverSelection", StringResources.GetCulture());

       public static string rs_Rechercher => GetRessource("Rechercher", StringResources.GetCulture());

       public static string rs_RecuperationInstanceEnCours => GetRessource("RecuperationInstanceEnCours", StringResources.GetCulture());

       public static string rs_RecupererPlage => GetRessource("RecupererPlage", StringResources.GetCulture());

       public static string rs_RecupererReportActif => GetRessource("RecupererReportActif", StringResources.GetCulture());

       public static string rs_RecupererSelectionActive => GetRessource("RecupererSelectionActive", StringResources.GetCulture());

       public static string rs_RedimensionnementDesColonnes => GetRessource("RedimensionnementDesColonnes", StringResources.GetCulture());

       public static string rs_RefreshMessage => GetRessource("RefreshMessage", StringResources.GetCulture());

       /// <summary>
       /// "Regrouped" and "RegroupedEnCascade" on the next property are two entries.
       /// </summary>
       public static string rs_Regrouped => GetRessource("Regrouped", StringResources.GetCulture());

       public static string rs_RegroupedEnCascade => GetRessource("RegroupedEnCascade", StringResources.GetCulture());

       public static string rs_RegroupementDebut => GetRessource("RegroupementDebut", StringResources.GetCulture());

       public static string rs_RegroupementFin => GetRessource("RegroupementFin", StringResources.GetCulture());

       public static string rs_Reinitialiser => GetRessource("Reinitialiser", StringResources.GetCulture());

       public static string rs_ReinitialiserFormatDefaut => GetRessource("ReinitialiserFormatDefaut", StringResources.GetCulture());

       /// <summary>
       /// "RememberMe" and "RememberMeNew" on the next property are separate keys.
       /// </summary>
       public static string rs_RememberMe => GetRessource("RememberMe", StringResources.GetCulture());

       public static string rs_RememberMeNew => GetRessource("RememberMeNew", StringResources.GetCulture());

       /// <summary>
       /// The four "Remplissage…" keys are separate entries with long names; a missing one shows
       /// its full name after "RNF=".
       /// </summary>
       public static string rs_RemplissageJauneTexteJauneFonce => GetRessource("RemplissageJauneTexteJauneFonce", StringResources.GetCulture());

       public static string rs_RemplissageRougeClair => GetRessource("RemplissageRougeClair", StringResources.GetCulture());

       public static string rs_RemplissageRougeClairTexteRougeFonce => GetRessource("RemplissageRougeClairTexteRougeFonce", StringResources.GetCulture());

       public static string rs_RemplissageVertTexteVertFonce => GetRessource("RemplissageVertTexteVertFonce", StringResources.GetCulture());

       public static string rs_Renommer => GetRessource("Renommer", StringResources.GetCulture());

       public static string rs_RenommerChamp => GetRessource("RenommerChamp", StringResources.GetCulture());

       public static string rs_RenommerLaValeur => GetRessource("RenommerLaValeur", StringResources.GetCulture());

       public static string rs_RenommerTriFixeValeur => GetRessource("RenommerTriFixeValeur", StringResources.GetCulture());

       /// <summary>
       /// Start of fourteen "RenvoieVraiSiChamp…" keys, each with its own entry. A culture missing
       /// one shows its marker only in that spot.
       /// </summary>
       public static string rs_RenvoieVraiSiChampCommenceParTexteSansCasse => GetRessource("RenvoieVraiSiChampCommenceParTexteSansCasse", StringResources.GetCulture());

       public static string rs_RenvoieVraiSiChampComprisEntre => GetRessource("RenvoieVraiSiChampComprisEntre", StringResources.GetCulture());

       public static string rs_RenvoieVraiSiChampContientTexteSansCasse => GetRessource("RenvoieVraiSiChampContientTexteSansCasse", StringResources.GetCulture());

       public static string rs_RenvoieVraiSiChampDifferentDeTous => GetRessource("RenvoieVraiSiChampDifferentDeTous", StringResources.GetCulture());

       public static string rs_RenvoieVraiSiChampEgalA => GetRessource("RenvoieVraiSiChampEgalA", StringResources.GetCulture());

       public static string rs_RenvoieVraiSiChampFinitParTexteSansCasse => GetRessource("RenvoieVraiSiChampFinitParTexteSansCasse", StringResources.GetCulture());

       public static string rs_RenvoieVraiSiChampInferieurOuEgalA => GetRessource("RenvoieVraiSiChampInferieurOuEgalA", StringResources.GetCulture());

       public static string rs_RenvoieVraiSiChampNeCommencePasParTexteSansCasse => GetRessource("RenvoieVraiSiChampNeCommencePasParTexteSansCasse", StringResources.GetCulture());

       public static string rs_RenvoieVraiSiChampNeContientPasTexteSansCasse => GetRessource("RenvoieVraiSiChampNeContientPasTexteSansCasse", StringResources.GetCulture());

       public static string rs_RenvoieVraiSiChampNeFinitPasParTexteSansCasse => GetRessource("RenvoieVraiSiChampNeFinitPasParTexteSansCasse", StringResources.GetCulture());

       public static string rs_RenvoieVraiSiChampPasComprisEntre => GetRessource("RenvoieVraiSiChampPasComprisEntre", StringResources.GetCulture());

       public static string rs_RenvoieVraiSiChampStrictementInferieurA => GetRessource("RenvoieVraiSiChampStrictementInferieurA", StringResources.GetCulture());

       public static string rs_RenvoieVraiSiChampStrictementSuperieurA => GetRessource("RenvoieVraiSiChampStrictementSuperieurA", StringResources.GetCulture());

       /// <summary>
       /// Last of the "RenvoieVraiSiChamp…" group.
       /// </summary>
       public static string rs_RenvoieVraiSiChampSuperieurOuEgalA => GetRessource("RenvoieVraiSiChampSuperieurOuEgalA", StringResources.GetCulture());

       public static string rs_RenvoyerLigneAutomatiquement => GetRessource("RenvoyerLigneAutomatiquement", StringResources.GetCulture());

       public static string rs_Repertoire => GetRessource("Repertoire", StringResources.GetCulture());

       public static string rs_RepertoireExistePas => GetRessource("RepertoireExistePas", StringResources.GetCulture());

       public static string rs_RepetitionHorz => GetRessource("RepetitionHorz", StringResources.GetCulture());

       public static string rs_RepetitionHorzEtVert => GetRessource("RepetitionHorzEtVert", StringResources.GetCulture());

       public static string rs_RepetitionVert => GetRessource("RepetitionVert", StringResources.GetCulture());

       /// <summary>
       /// "Report", "ReportDetails", "Reporting" and "Reportings" are four separate keys.
       /// </summary>
       public static string rs_Report => GetRessource("Report", StringResources.GetCulture());

       public static string rs_ReportDetails => GetRessource("ReportDetails", StringResources.GetCulture());

       public static string rs_Reporting => GetRessource("Reporting", StringResources.GetCulture());

       /// <summary>
       /// "ReportingInexistant" and "ReportingInconnu" on the next property are two keys.
       /// </summary>
       public static string rs_ReportingInexistant => GetRessource("ReportingInexistant", StringResources.GetCulture());

      public static string rs_ReportingInconnu => GetRessource("ReportingInconnu", StringResources.GetCulture());

       public static string rs_Reportings => GetRessource("Reportings", StringResources.GetCulture());

       public static string rs_ReportMaitre => GetRessource("ReportMaitre", StringResources.GetCulture());

       public static string rs_ReportUtiliseSourceNonDefinieVoulezVousAjouter => GetRessource("ReportUtiliseSourceNonDefinieVoulezVousAjouter", StringResources.GetCulture());

       public static string rs_RequeteSQL => GetRessource("RequeteSQL", StringResources.GetCulture());

       public static string rs_ReseauLocal => GetRessource("ReseauLocal", StringResources.GetCulture());

       public static string rs_ResetColor => GetRessource("ResetColor", StringResources.GetCulture());

       public static string rs_Retablir => GetRessource("Retablir", StringResources.GetCulture());

       public static string rs_RetablirModification => GetRessource("RetablirModification", StringResources.GetCulture());

       public static string rs_Retour => GetRessource("Retour", StringResources.GetCulture());

       public static string rs_RetourVersListeRapports => GetRessource("RetourVersListeRapports", StringResources.GetCulture());

       /// <summary>
       /// The row counterpart's key is "RetraitSparklineLine", not "…Ligne", and the entry must be
       /// named that way.
       /// </summary>
       public static string rs_RetraitSparklineColonne => GetRessource("RetraitSparklineColonne", StringResources.GetCulture());

       public static string rs_RetraitSparklineLine => GetRessource("RetraitSparklineLine", StringResources.GetCulture());

       public static string rs_Rupture => GetRessource("Rupture", StringResources.GetCulture());

       public static string rs_SansAjout => GetRessource("SansAjout", StringResources.GetCulture());

       /// <summary>
       /// The key is "Ducplicate" as written, 10 characters, so a failed lookup returns
       /// "RNF=Ducplicate", 14 characters. An entry spelled differently would not be found.
       /// </summary>
       public static string rs_Ducplicate => GetRessource("Ducplicate", StringResources.GetCulture());

      /// <summary>
      /// "SansDoublon" and "SansDoublons" on the next property differ by the final "s" and are
      /// separate entries.
      /// </summary>
      public static string rs_SansDoublon => GetRessource("SansDoublon", StringResources.GetCulture());

       public static string rs_SansDoublons => GetRessource("SansDoublons", StringResources.GetCulture());

       public static string rs_SansRegroupement => GetRessource("SansRegroupement", StringResources.GetCulture());

      /// <summary>
      /// English-worded key, resolved the same way as its French-worded neighbours.
      /// </summary>
      public static string rs_SaveLoginForAccesNamed => GetRessource("SaveLoginForAccesNamed", StringResources.GetCulture());

      public static string rs_Seconde => GetRessource("Seconde", StringResources.GetCulture());

       public static string rs_SeConnecter => GetRessource("SeConnecter", StringResources.GetCulture());

       public static string rs_SelectionDuneSource => GetRessource("SelectionDuneSource", StringResources.GetCulture());

       public static string rs_SelectionnerValeur => GetRessource("SelectionnerValeur", StringResources.GetCulture());

       public static string rs_SelectionnerZoneExcel => GetRessource("SelectionnerZoneExcel", StringResources.GetCulture());

       public static string rs_SelectionnezUnProjet => GetRessource("SelectionnezUnProjet", StringResources.GetCulture());

       public static string rs_Semaine => GetRessource("Semaine", StringResources.GetCulture());

       public static string rs_SemaineDerniere => GetRessource("SemaineDerniere", StringResources.GetCulture());

       public static string rs_SemaineProchaine => GetRessource("SemaineProchaine", StringResources.GetCulture());

       public static string rs_Semestrielle => GetRessource("Semestrielle", StringResources.GetCulture());

       public static string rs_Sens => GetRessource("Sens", StringResources.GetCulture());

       public static string rs_Separateur => GetRessource("Separateur", StringResources.GetCulture());

       public static string rs_Serialisation => GetRessource("Serialisation", StringResources.GetCulture());

       /// <summary>
       /// "ServerError" and "ServerErrorDescription" on the next property are two keys.
       /// </summary>
       public static string rs_ServerError => GetRessource("ServerError", StringResources.GetCulture());

       public static string rs_ServerErrorDescription => GetRessource("ServerErrorDescription", StringResources.GetCulture());

       public static string rs_Serveur => GetRessource("Serveur", StringResources.GetCulture());

       public static string rs_ServeurFTP => GetRessource("ServeurFTP", StringResources.GetCulture());

       public static string rs_ServeurSMTP => GetRessource("ServeurSMTP", StringResources.GetCulture());

       /// <summary>
       /// Five "Service…" keys follow (Arrete, Demarre, Installe, NonInstalle, PeutPasDemarrer),
       /// each independent.
       /// </summary>
       public static string rs_ServiceArrete => GetRessource("ServiceArrete", StringResources.GetCulture());

       public static string rs_ServiceDemarre => GetRessource("ServiceDemarre", StringResources.GetCulture());

       public static string rs_ServiceInstalle => GetRessource("ServiceInstalle", StringResources.GetCulture());

       public static string rs_ServiceNonInstalle => GetRessource("ServiceNonInstalle", StringResources.GetCulture());

       public static string rs_ServicePeutPasDemarrer => GetRessource("ServicePeutPasDemarrer", StringResources.GetCulture());

       public static string rs_SessionExpire => GetRessource("SessionExpire", StringResources.GetCulture());

       public static string rs_Settings => GetRessource("Settings", StringResources.GetCulture());

       public static string rs_Seuil => GetRessource("Seuil", StringResources.GetCulture());

       /// <summary>
       /// "Si", "Sinon" and "SiValeur" are three keys; the short "Si" entry gives "RNF=Si" if
       /// missing.
       /// </summary>
       public static string rs_Si => GetRessource("Si", StringResources.GetCulture());

       public static string rs_Sinon => GetRessource("Sinon", StringResources.GetCulture());

       public static string rs_SiValeur => GetRessource("SiValeur", StringResources.GetCulture());

       public static string rs_Smileys => GetRessource("Smileys", StringResources.GetCulture());

       public static string rs_Somme => GetRessource("Somme", StringResources.GetCulture());

       public static string rs_SortirFiltre => GetRessource("SortirFiltre", StringResources.GetCulture());

       public static string rs_Souligne => GetRessource("Souligne", StringResources.GetCulture());

       public static string rs_Source => GetRessource("Source", StringResources.GetCulture());

       public static string rs_SourceDonnee => GetRessource("SourceDonnee", StringResources.GetCulture());

       public static string rs_SourceExcel => GetRessource("SourceExcel", StringResources.GetCulture());

       /// <summary>
       /// "SourceMySystemLocal" and "SourceMySystemTCPIP" on the next property are separate from
       /// the "AjouterMySystem…" keys.
       /// </summary>
       public static string rs_SourceMySystemLocal => GetRessource("SourceMySystemLocal", StringResources.GetCulture());

       public static string rs_SourceMySystemTCPIP => GetRessource("SourceMySystemTCPIP", StringResources.GetCulture());

       public static string rs_SourceNonTrouveeChoixNouvelleSource => GetRessource("SourceNonTrouveeChoixNouvelleSource", StringResources.GetCulture());

       public static string rs_Sources => GetRessource("Sources", StringResources.GetCulture());

       public static string rs_SourceTexte => GetRessource("SourceTexte", StringResources.GetCulture());

       public static string rs_SousTotal => GetRessource("SousTotal", StringResources.GetCulture());

       public static string rs_SousTotaux => GetRessource("SousTotaux", StringResources.GetCulture());

       public static string rs_SousType => GetRessource("SousType", StringResources.GetCulture());

       public static string rs_Sparklines => GetRessource("Sparklines", StringResources.GetCulture());

       /// <summary>
       /// A missing entry gives "RNF=Sqlx", 8 characters.
       /// </summary>
       public static string rs_Sqlx => GetRessource("Sqlx", StringResources.GetCulture());

       public static string rs_StackTrace => GetRessource("StackTrace", StringResources.GetCulture());

       public static string rs_Standard => GetRessource("Standard", StringResources.GetCulture());

       public static string rs_Structure => GetRessource("Structure", StringResources.GetCulture());

       /// <summary>
       /// One of the longest keys here. The whole name, changes included, is the lookup key.
       /// </summary>
       public static string rs_StructureFichierChangedChampAdaptedVoulezVousContinuer => GetRessource("StructureFichierChangedChampAdaptedVoulezVousContinuer", StringResources.GetCulture());

       public static string rs_Style => GetRessource("Style", StringResources.GetCulture());

       public static string rs_Suivant => GetRessource("Suivant", StringResources.GetCulture());

       public static string rs_SuperieurA => GetRessource("SuperieurA", StringResources.GetCulture());

       public static string rs_SuperieurEgalA => GetRessource("SuperieurEgalA", StringResources.GetCulture());

       public static string rs_SuppressionDuTotalColonne => GetRessource("SuppressionDuTotalColonne", StringResources.GetCulture());

       public static string rs_SuppressionDuTotalLigne => GetRessource("SuppressionDuTotalLigne", StringResources.GetCulture());

       /// <summary>
       /// "Supprimer" begins many "Supprimer…" keys, none of which falls back to it.
       /// </summary>
       public static string rs_Supprimer => GetRessource("Supprimer", StringResources.GetCulture());

       public static string rs_SupprimerAlerte => GetRessource("SupprimerAlerte", StringResources.GetCulture());

       public static string rs_SupprimerChamp => GetRessource("SupprimerChamp", StringResources.GetCulture());

       public static string rs_SupprimerChampCalculed => GetRessource("SupprimerChampCalculed", StringResources.GetCulture());

       public static string rs_SupprimerEspaceDebutFin => GetRessource("SupprimerEspaceDebutFin", StringResources.GetCulture());

       public static string rs_SupprimerFiltre => GetRessource("SupprimerFiltre", StringResources.GetCulture());

       public static string rs_SupprimerGroupe => GetRessource("SupprimerGroupe", StringResources.GetCulture());

       public static string rs_SupprimerGroupeFiltre => GetRessource("SupprimerGroupeFiltre", StringResources.GetCulture());

       public static string rs_SupprimerListeDeChamps => GetRessource("SupprimerListeDeChamps", StringResources.GetCulture());

       public static string rs_SupprimerSource => GetRessource("SupprimerSource", StringResources.GetCulture());

       public static string rs_SupprimerToutFiltre => GetRessource("SupprimerToutFiltre", StringResources.GetCulture());

       public static string rs_SupprimerTriFixeValeur => GetRessource("SupprimerTriFixeValeur", StringResources.GetCulture());

       public static string rs_SurChamp => GetRessource("SurChamp", StringResources.GetCulture());

       /// <summary>
       /// Four "SurchargerFormat…" keys follow; "SurchargerFormatValeur" and
       /// "SurchargerFormatValeur2" differ only by the digit.
       /// </summary>
       public static string rs_SurchargerFormatSousTotaux => GetRessource("SurchargerFormatSousTotaux", StringResources.GetCulture());

       public static string rs_SurchargerFormatTotaux => GetRessource("SurchargerFormatTotaux", StringResources.GetCulture());

       public static string rs_SurchargerFormatValeur => GetRessource("SurchargerFormatValeur", StringResources.GetCulture());

       public static string rs_SurchargerFormatValeur2 => GetRessource("SurchargerFormatValeur2", StringResources.GetCulture());

       /// <summary>
       /// "SurIndicateur" and "SurLIndicateur" on the next property differ by one letter and are
       /// separate keys.
       /// </summary>
       public static string rs_SurIndicateur => GetRessource("SurIndicateur", StringResources.GetCulture());

       public static string rs_SurLIndicateur => GetRessource("SurLIndicateur", StringResources.GetCulture());

       public static string rs_SurUneAutreFeuille => GetRessource("SurUneAutreFeuille", StringResources.GetCulture());

       public static string rs_SurZone => GetRessource("SurZone", StringResources.GetCulture());

       public static string rs_Symbole => GetRessource("Symbole", StringResources.GetCulture());

       public static string rs_SymboleCalculeTableur => GetRessource("SymboleCalculeTableur", StringResources.GetCulture());

       /// <summary>
       /// "TableauCroise" and "TableauCroiseDynamique" on the next property are two entries.
       /// </summary>
       public static string rs_TableauCroise => GetRessource("TableauCroise", StringResources.GetCulture());

       public static string rs_TableauCroiseDynamique => GetRessource("TableauCroiseDynamique", StringResources.GetCulture());

       public static string rs_Tabulation => GetRessource("Tabulation", StringResources.GetCulture());

       public static string rs_TagColor => GetRessource("TagColor", StringResources.GetCulture());

       public static string rs_Taille => GetRessource("Taille", StringResources.GetCulture());

       public static string rs_TailleFixe => GetRessource("TailleFixe", StringResources.GetCulture());

       public static string rs_Telecharger => GetRessource("Telecharger", StringResources.GetCulture());

       public static string rs_TenirCompteDesFiltres => GetRessource("TenirCompteDesFiltres", StringResources.GetCulture());

       public static string rs_TestConnexionEnCours => GetRessource("TestConnexionEnCours", StringResources.GetCulture());

       public static string rs_TesterConnexion => GetRessource("TesterConnexion", StringResources.GetCulture());

       public static string rs_Texte => GetRessource("Texte", StringResources.GetCulture());

       public static string rs_TexteContient => GetRessource("TexteContient", StringResources.GetCulture());

       public static string rs_TexteInutileChamp => GetRessource("TexteInutileChamp", StringResources.GetCulture());

       public static string rs_TexteInutileFonction => GetRessource("TexteInutileFonction", StringResources.GetCulture());

       public static string rs_TexteRouge => GetRessource("TexteRouge", StringResources.GetCulture());

       /// <summary>
       /// A missing entry gives "RNF=Timeout", 11 characters.
       /// </summary>
       public static string rs_Timeout => GetRessource("Timeout", StringResources.GetCulture());

       /// <summary>
       /// "Titre" begins a group of "Titre…" keys, each separate.
       /// </summary>
       public static string rs_Titre => GetRessource("Titre", StringResources.GetCulture());

       public static string rs_TitreActions => GetRessource("TitreActions", StringResources.GetCulture());

       public static string rs_TitreAdministration => GetRessource("TitreAdministration", StringResources.GetCulture());

       public static string rs_TitreConfigAccesNommes => GetRessource("TitreConfigAccesNommes", StringResources.GetCulture());

       public static string rs_TitreDesactivation => GetRessource("TitreDesactivation", StringResources.GetCulture());

       public static string rs_TitreEnregistrement => GetRessource("TitreEnregistrement", StringResources.GetCulture());

       public static string rs_TitreFormCubeConnexion => GetRessource("TitreFormCubeConnexion", StringResources.GetCulture());

       public static string rs_TitreFormFormatReport => GetRessource("TitreFormFormatReport", StringResources.GetCulture());

       public static string rs_TitreMotDePasse => GetRessource("TitreMotDePasse", StringResources.GetCulture());

       public static string rs_TitreParametrage => GetRessource("TitreParametrage", StringResources.GetCulture());

       public static string rs_TitreProlongation => GetRessource("TitreProlongation", StringResources.GetCulture());

       public static string rs_TitreSerialisation => GetRessource("TitreSerialisation", StringResources.GetCulture());

       /// <summary>
       /// "TooltipConditionNonAJour" uses "Tooltip" while "ToolTipTagNameRequired" on the next
       /// property uses "ToolTip". Each literal must match its own entry.
       /// </summary>
       public static string rs_TooltipConditionNonAJour => GetRessource("TooltipConditionNonAJour", StringResources.GetCulture());

       public static string rs_ToolTipTagNameRequired => GetRessource("ToolTipTagNameRequired", StringResources.GetCulture());

       /// <summary>
       /// "Total", "Totaux" and the "Totaux…" keys are separate entries.
       /// </summary>
       public static string rs_Total => GetRessource("Total", StringResources.GetCulture());

       public static string rs_Totaux => GetRessource("Totaux", StringResources.GetCulture());

       public static string rs_TotauxDeChaqueColonne => GetRessource("TotauxDeChaqueColonne", StringResources.GetCulture());

       public static string rs_TotauxDeChaqueLigne => GetRessource("TotauxDeChaqueLigne", StringResources.GetCulture());

       public static string rs_TotauxEnColonne => GetRessource("TotauxEnColonne", StringResources.GetCulture());

       public static string rs_TotauxEnLigne => GetRessource("TotauxEnLigne", StringResources.GetCulture());

       public static string rs_Tout => GetRessource("Tout", StringResources.GetCulture());

       public static string rs_ToutEnregistrer => GetRessource("ToutEnregistrer", StringResources.GetCulture());

       public static string rs_ToutesLesBordures => GetRessource("ToutesLesBordures", StringResources.GetCulture());

       /// <summary>
       /// "Tri" is separate from "TriCroissant", "TriDecroissant" and the other "Tri…" keys.
       /// </summary>
       public static string rs_Tri => GetRessource("Tri", StringResources.GetCulture());

       public static string rs_TriCroissant => GetRessource("TriCroissant", StringResources.GetCulture());

       public static string rs_TriDecroissant => GetRessource("TriDecroissant", StringResources.GetCulture());

       public static string rs_TrieDeFacon => GetRessource("TrieDeFacon", StringResources.GetCulture());

       public static string rs_TriFixerDesValeursEnColonne => GetRessource("TriFixerDesValeursEnColonne", StringResources.GetCulture());

       public static string rs_TriFixerDesValeursEnLigne => GetRessource("TriFixerDesValeursEnLigne", StringResources.GetCulture());

       public static string rs_Trimestrielle => GetRessource("Trimestrielle", StringResources.GetCulture());

       public static string rs_TriPersonnalise => GetRessource("TriPersonnalise", StringResources.GetCulture());

       public static string rs_TriSurZone => GetRessource("TriSurZone", StringResources.GetCulture());

       /// <summary>
       /// The key "Troisieme" has no accent, unlike "Quatrième" above.
       /// </summary>
       public static string rs_Troisieme => GetRessource("Troisieme", StringResources.GetCulture());

       public static string rs_Type => GetRessource("Type", StringResources.GetCulture());

       public static string rs_TypeAlerte => GetRessource("TypeAlerte", StringResources.GetCulture());

       public static string rs_TypeDeSelection => GetRessource("TypeDeSelection", StringResources.GetCulture());

       public static string rs_TypeFichier => GetRessource("TypeFichier", StringResources.GetCulture());

       public static string rs_TypeFormuleDifferentTypeChamp => GetRessource("TypeFormuleDifferentTypeChamp", StringResources.GetCulture());

       public static string rs_TypeNonGere => GetRessource("TypeNonGere", StringResources.GetCulture());

       public static string rs_TyperChampSource => GetRessource("TyperChampSource", StringResources.GetCulture());

       public static string rs_UneInvite => GetRessource("UneInvite", StringResources.GetCulture());

       public static string rs_UneListe => GetRessource("UneListe", StringResources.GetCulture());

       public static string rs_UnEmailDeTestVientEtreEnvoyeA => GetRessource("UnEmailDeTestVientEtreEnvoyeA", StringResources.GetCulture());

       public static string rs_UneZone => GetRessource("UneZone", StringResources.GetCulture());

       public static string rs_Unique => GetRessource("Unique", StringResources.GetCulture());

       public static string rs_Uniques => GetRessource("Uniques", StringResources.GetCulture());

       /// <summary>
       /// English-worded key "UnitedStates", resolved like the rest.
       /// </summary>
       public static string rs_UnitedStates => GetRessource("UnitedStates", StringResources.GetCulture());

       public static string rs_UpdateCurrentPage => GetRessource("UpdateCurrentPage", StringResources.GetCulture());

       public static string rs_UpdateProject => GetRessource("UpdateProject", StringResources.GetCulture());

       public static string rs_UpdateReporting => GetRessource("UpdateReporting", StringResources.GetCulture());

       /// <summary>
       /// "UrlCenter" and "UrlCenterInterne" on the next property are two keys. Only the label text
       /// comes from here.
       /// </summary>
       public static string rs_UrlCenter => GetRessource("UrlCenter", StringResources.GetCulture());

       public static string rs_UrlCenterInterne => GetRessource("UrlCenterInterne", StringResources.GetCulture());

       public static string rs_UserDejaConnecte => GetRessource("UserDejaConnecte", StringResources.GetCulture());

       public static string rs_UserName => GetRessource("UserName", StringResources.GetCulture());

       public static string rs_UserNameRequired => GetRessource("UserNameRequired", StringResources.GetCulture());

       public static string rs_Utilisateur => GetRessource("Utilisateur", StringResources.GetCulture());

       /// <summary>
       /// "Valeur", "Valeur2" and "Valeurs" are three separate keys.
       /// </summary>
       public static string rs_Valeur => GetRessource("Valeur", StringResources.GetCulture());

       /// <summary>
       /// The digit is part of the key: "Valeur2", 7 characters, gives the marker "RNF=Valeur2", 11
       /// characters.
       /// </summary>
       public static string rs_Valeur2 => GetRessource("Valeur2", StringResources.GetCulture());

       public static string rs_ValeurAlerteNonValide => GetRessource("ValeurAlerteNonValide", StringResources.GetCulture());

       public static string rs_ValeurDoitEntier => GetRessource("ValeurDoitEntier", StringResources.GetCulture());

       public static string rs_ValeurDoitNonNulle => GetRessource("ValeurDoitNonNulle", StringResources.GetCulture());

       public static string rs_ValeurDoitNumerique => GetRessource("ValeurDoitNumerique", StringResources.GetCulture());

       /// <summary>
       /// The key "ValeurDoitSupEgal1" ends in the digit "1"; the text is returned as stored.
       /// </summary>
       public static string rs_ValeurDoitSupEgal1 => GetRessource("ValeurDoitSupEgal1", StringResources.GetCulture());

       public static string rs_ValeurDuSousTotal => GetRessource("ValeurDuSousTotal", StringResources.GetCulture());

       public static string rs_ValeurduTotal => GetRessource("ValeurduTotal", StringResources.GetCulture());

       public static string rs_ValeurListing => GetRessource("ValeurListing", StringResources.GetCulture());

       public static string rs_ValeurListingNonDefiniPourCetteColonne => GetRessource("ValeurListingNonDefiniPourCetteColonne", StringResources.GetCulture());

       public static string rs_ValeurNAlerteNonValide => GetRessource("ValeurNAlerteNonValide", StringResources.GetCulture());

       public static string rs_ValeurPasDate => GetRessource("ValeurPasDate", StringResources.GetCulture());

       public static string rs_ValeurPasDateTime => GetRessource("ValeurPasDateTime", StringResources.GetCulture());

       public static string rs_ValeurPasDecimal => GetRessource("ValeurPasDecimal", StringResources.GetCulture());

       public static string rs_ValeurPasEntier => GetRessource("ValeurPasEntier", StringResources.GetCulture());

       public static string rs_Valeurs => GetRessource("Valeurs", StringResources.GetCulture());

       public static string rs_ValeursChamp => GetRessource("ValeursChamp", StringResources.GetCulture());

       public static string rs_ValeursDouble => GetRessource("ValeursDouble", StringResources.GetCulture());

       public static string rs_ValeursInferieuresMoyenne => GetRessource("ValeursInferieuresMoyenne", StringResources.GetCulture());

       public static string rs_ValeursPersonnalisees => GetRessource("ValeursPersonnalisees", StringResources.GetCulture());

       public static string rs_ValeursSuperieuresMoyenne => GetRessource("ValeursSuperieuresMoyenne", StringResources.GetCulture());

       /// <summary>
       /// English-worded key "Validate"; a missing entry gives "RNF=Validate".
       /// </summary>
       public static string rs_Validate => GetRessource("Validate", StringResources.GetCulture());

       public static string rs_Variable => GetRessource("Variable", StringResources.GetCulture());

       public static string rs_Variation => GetRessource("Variation", StringResources.GetCulture());

       public static string rs_VariationIndicateur => GetRessource("VariationIndicateur", StringResources.GetCulture());

       public static string rs_VerificationProjetOK => GetRessource("VerificationProjetOK", StringResources.GetCulture());

       public static string rs_VerifierLaSyntaxe => GetRessource("VerifierLaSyntaxe", StringResources.GetCulture());

       public static string rs_Vertical => GetRessource("Vertical", StringResources.GetCulture());

       /// <summary>
       /// Start of the "Veuillez…" message keys, each with its own entry.
       /// </summary>
       public static string rs_VeuillezOuvrirExcelAvantApplication => GetRessource("VeuillezOuvrirExcelAvantApplication", StringResources.GetCulture());

       public static string rs_VeuillezRelancerApplicationTerminerTraduction => GetRessource("VeuillezRelancerApplicationTerminerTraduction", StringResources.GetCulture());

       public static string rs_VeuillezSelectionnerZoneExcel => GetRessource("VeuillezSelectionnerZoneExcel", StringResources.GetCulture());

       public static string rs_VeuillezSpecifierLigneImportationValide => GetRessource("VeuillezSpecifierLigneImportationValide", StringResources.GetCulture());

       public static string rs_VeuillezSpecifierLigneLibelleValide => GetRessource("VeuillezSpecifierLigneLibelleValide", StringResources.GetCulture());

       public static string rs_VeuillezSpecifierNomFeuille => GetRessource("VeuillezSpecifierNomFeuille", StringResources.GetCulture());

       public static string rs_VeuillezSpecifierNumeroFeuille => GetRessource("VeuillezSpecifierNumeroFeuille", StringResources.GetCulture());

       public static string rs_VeuillezSpecifierSeparateur => GetRessource("VeuillezSpecifierSeparateur", StringResources.GetCulture());

       public static string rs_VeuillezSpecifierTailleColonne => GetRessource("VeuillezSpecifierTailleColonne", StringResources.GetCulture());

       /// <summary>
       /// A missing entry gives "RNF=Vide", 8 characters. If the "Vide" entry's value is an empty
       /// string, the same marker is returned, so this property never yields "".
       /// </summary>
       public static string rs_Vide => GetRessource("Vide", StringResources.GetCulture());

       public static string rs_Virgule => GetRessource("Virgule", StringResources.GetCulture());

       public static string rs_Visibilite => GetRessource("Visibilite", StringResources.GetCulture());

       public static string rs_Visible => GetRessource("Visible", StringResources.GetCulture());

       /// <summary>
       /// The key ends in "MDX" in capitals, and the entry must match.
       /// </summary>
       public static string rs_VoirRequeteMDX => GetRessource("VoirRequeteMDX", StringResources.GetCulture());

       public static string rs_VoirValeursChamp => GetRessource("VoirValeursChamp", StringResources.GetCulture());

       /// <summary>
       /// Start of the "VoulezVous…" keys; "VoulezVousSupprimerLeChamp" and
       /// "VoulezVousSupprimerLesChamps" are separate entries.
       /// </summary>
       public static string rs_VoulezVousChargerCouleurFond => GetRessource("VoulezVousChargerCouleurFond", StringResources.GetCulture());

       public static string rs_VoulezVousRecupererParametreReportActif => GetRessource("VoulezVousRecupererParametreReportActif", StringResources.GetCulture());

       public static string rs_VoulezVousSupprimerLaSource => GetRessource("VoulezVousSupprimerLaSource", StringResources.GetCulture());

       public static string rs_VoulezVousSupprimerLeChamp => GetRessource("VoulezVousSupprimerLeChamp", StringResources.GetCulture());

       public static string rs_VoulezVousSupprimerLeDossier => GetRessource("VoulezVousSupprimerLeDossier", StringResources.GetCulture());

       public static string rs_VoulezVousSupprimerLesChamps => GetRessource("VoulezVousSupprimerLesChamps", StringResources.GetCulture());

       /// <summary>
       /// Six "VVRemplacer…" keys follow, each a separate entry looked up exactly as written.
       /// </summary>
       public static string rs_VVRemplacerCelluleListingChampAgrege => GetRessource("VVRemplacerCelluleListingChampAgrege", StringResources.GetCulture());

       public static string rs_VVRemplacerCelluleTableauIndicateur => GetRessource("VVRemplacerCelluleTableauIndicateur", StringResources.GetCulture());

       public static string rs_VVRemplacerChampListingCellule => GetRessource("VVRemplacerChampListingCellule", StringResources.GetCulture());

       public static string rs_VVRemplacerChampListingTableau => GetRessource("VVRemplacerChampListingTableau", StringResources.GetCulture());

       public static string rs_VVRemplacerChampTableauCellule => GetRessource("VVRemplacerChampTableauCellule", StringResources.GetCulture());

       public static string rs_VVRemplacerChampTableauListing => GetRessource("VVRemplacerChampTableauListing", StringResources.GetCulture());

       /// <summary>
       /// English-worded key "Welcome"; its text comes from the culture held by StringResources.
       /// </summary>
       public static string rs_Welcome => GetRessource("Welcome", StringResources.GetCulture());

       public static string rs_WrongPassword => GetRessource("WrongPassword", StringResources.GetCulture());

       /// <summary>
       /// The key "XProjets" begins with a capital X and is looked up exactly as written.
       /// </summary>
       public static string rs_XProjets => GetRessource("XProjets", StringResources.GetCulture());

       /// <summary>
       /// A missing entry gives "RNF=Yes", 7 characters. "Yes" and "No" are separate keys.
       /// </summary>
       public static string rs_Yes => GetRessource("Yes", StringResources.GetCulture());

       /// <summary>
       /// A missing entry gives "RNF=Zone", 8 characters.
       /// </summary>
       public static string rs_Zone => GetRessource("Zone", StringResources.GetCulture());

       public static string rs_ZoneExcel => GetRessource("ZoneExcel", StringResources.GetCulture());

       public static string rs_ZoneExistePas => GetRessource("ZoneExistePas", StringResources.GetCulture());

       /// <summary>
       /// "Zone", "ZoneExcel", "ZoneExistePas" and "Zones" are four separate keys. A failed lookup
       /// for this last one returns "RNF=Zones", 9 characters.
       /// </summary>
       public static string rs_Zones => GetRessource("Zones", StringResources.GetCulture());
    }
}
