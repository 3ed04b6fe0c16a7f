/*
 * Tests the licence code by running it inside the hosted application through HoteWeb.Executer,
 * where its store lives. EcrireDebutEvaluation and IlYA set the trial start to a chosen number of
 * days ago, and PagesTests also uses them to put the site in or out of its trial.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Center.Classes;
using Center.Classes.Serialisation.Classe;
using Center.Classes.Serialisation.MyEnum;
using Xunit;

namespace Center.Tests
{
    /// <summary>The licence rules (trial, keys, renewal, licence server), inside the site's application.</summary>
    [Collection("Hote")]
    public class LicenceTests
    {
        private readonly HoteFixture _hote;

        public LicenceTests(HoteFixture hote)
        {
            _hote = hote;
        }

        /// <summary>Writes the trial start into the licence store ("" for none) and drops the cached one.</summary>
        internal static void EcrireDebutEvaluation(string date)
        {
            // Must run inside Executer, because the store belongs to the hosted application.
            // Clearing the cached start afterwards makes the next check read the value just
            // written.
            new SerialisationCenter(TypeInformation.Localisation).Enregistrer(new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>(Cle.DateActivation, date),
            });
            Verrou.SetTrialStart(null);
        }

        /// <summary>
        /// For example, jours = 5 gives today's date minus five days, written in
        /// Cle.FormatDateUtilisation with the invariant culture so the stored text does not depend
        /// on the machine's culture.
        /// </summary>
        internal static string IlYA(int jours) => DateTime.Today.AddDays(-jours).ToString(Cle.FormatDateUtilisation, CultureInfo.InvariantCulture);

        /// <summary>
        /// True when a check does not pass: it answers false, or it throws (on Linux the machine
        /// code cannot be read, neither by the volume call nor by its WMI fallback).
        /// </summary>
        private static bool Refuse(Func<bool> verification)
        {
            // Only NotImplementedException counts as a refusal; any other exception still fails
            // the test.
            try
            {
                return !verification();
            }
            catch (NotImplementedException)
            {
                return true;
            }
        }

        [Fact]
        public void TrialStateFollowsTheStoredStart()
        {
            // Everything runs in one call, so the three states are read from the same Verrou, with
            // the store rewritten between reads.
            var etats = _hote.Hote.Executer(null, () =>
            {
                var verrou = new Verrou(EnumProduitCenter.AccesFlottant);
                verrou.CheckLicense();
                EcrireDebutEvaluation(string.Empty);
                var aucun = verrou.GetSerialisationState();
                EcrireDebutEvaluation(IlYA(5));
                var enCours = verrou.GetSerialisationState();
                // With 5 days elapsed, the expected 25 days left means a 30-day trial. An elapsed
                // count of 30 days is expected to count as ended.
                int restants = Verrou.GetTrialDaysLeft();
                EcrireDebutEvaluation(IlYA(30));
                var termine = verrou.GetSerialisationState();
                return new object[] { aucun, enCours, restants, termine };
            });
            Assert.Equal(new object[] { EnumEtatSerialisation.NonDefini, EnumEtatSerialisation.EvaluationEnCours, 25, EnumEtatSerialisation.EvaluationTermine }, etats);
        }

        [Fact]
        public void KeysRenewalCodesAndTheLicenceServerAreRefused()
        {
            // The results come back as one object array, so every check, including the exception
            // name, returns in a single cross-domain call.
            var resultats = _hote.Hote.Executer(null, () =>
            {
                var verrou = new Verrou(EnumProduitCenter.AccesFlottant);
                verrou.CheckLicense();
                string erreurServeur;
                try
                {
                    // Only whether the server activation throws is checked, through its exception
                    // type name; which type it is does not matter.
                    Verrou.ActiverProfil("abcdefghijklmnopqrst", "a", "1", string.Empty);
                    erreurServeur = null;
                }
                catch (Exception ex)
                {
                    erreurServeur = ex.GetType().Name;
                }
                return new object[]
                {
                    Verrou.IsValidKey("0123456789", "abcdefghijklmnopqrst", 'a'),
                    verrou.ValidateLocalKey(),
                    verrou.NeedsActivation(),
                    Verrou.ApplyRenewalCode("abc"),
                    Refuse(() => Verrou.ApplyRenewalCode("0123456789030")),
                    erreurServeur,
                };
            });
            // The malformed key, the local key, the activation need and the short renewal code
            // must all give false. The well-formed 13-digit renewal code goes through Refuse
            // because reading the machine code can throw.
            Assert.Equal(new object[] { false, false, false, false, true }, resultats.Take(5));
            Assert.NotNull(resultats[5]);
        }
    }
}
