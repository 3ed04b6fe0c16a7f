using System;
using System.Collections.Generic;
using System.Globalization;
using Center.Classes;
using MyGlobal;
using MyGlobal.FW.Cryptage;
using MyGlobal.FW.Helper;
using Xunit;

namespace Center.Tests
{
    /// <summary>The rules of 002_MyGlobal that the jobs rest on.</summary>
    public class FrameworkTests
    {
        [Fact]
        public void DesRoundTripsTextAndRefusesForeignText()
        {
            string crypte = MyDES.Crypter("mot de passe é?projet");
            Assert.NotEqual("mot de passe é?projet", crypte);
            Assert.Equal("mot de passe é?projet", MyDES.DeCrypter(crypte));
            // An empty input decrypts to an empty string rather than throwing.
            Assert.Equal(string.Empty, MyDES.DeCrypter(string.Empty));
            // A ciphertext with its last four characters replaced must throw. Any exception type
            // is accepted.
            Assert.ThrowsAny<Exception>(() => MyDES.DeCrypter(crypte.Substring(0, crypte.Length - 4) + "AAA="));
        }

        [Fact]
        public void Md5ComparisonMatchesOnlyTheRightPassword()
        {
            const string Admin = "21232f297a57a5a743894a0e4a801fc3";
            Assert.True(CryptageMD5.IsIdentique("admin", Admin));
            // The hex hash is compared without regard to case.
            Assert.True(CryptageMD5.IsIdentique("admin", Admin.ToUpperInvariant()));
            // The password itself is compared case-sensitively.
            Assert.False(CryptageMD5.IsIdentique("Admin", Admin));
            // An empty password never matches, even against an empty hash.
            Assert.False(CryptageMD5.IsIdentique(string.Empty, string.Empty));
        }

        [Fact]
        public void IsolatedStoreReadsBackWhatItKeeps()
        {
            // A unique file name per run, so values stored by earlier runs cannot show up here.
            var store = new SerialisationCenter("test-" + Guid.NewGuid().ToString("N") + ".lic");
            // A key that was never stored reads as an empty string.
            Assert.Equal(string.Empty, store.LireValeur("DateActivation"));
            store.Enregistrer(new List<KeyValuePair<string, string>> { Kv("DateActivation", "20261201"), Kv("Logins", "alice-bob") });
            store.Enregistrer(new List<KeyValuePair<string, string>> { Kv("NumSerie_AccesNomme", "abcdefghij0123456789") });
            // Saving a key again replaces its value. Keys from earlier saves (Logins,
            // NumSerie_AccesNomme) are kept.
            store.Enregistrer(new List<KeyValuePair<string, string>> { Kv("DateActivation", "20261214") });
            Assert.Equal("20261214", store.LireValeur("DateActivation"));
            Assert.Equal("abcdefghij0123456789", store.LireValeur("NumSerie_AccesNomme"));
            Assert.Equal("alice-bob", RegexHelper.LireValeur("Logins", store.LireConfig()));
        }

        [Fact]
        public void ViewStateIsRemovedFromAPage()
        {
            const string Page = "<form><input type=\"hidden\" name=\"__VIEWSTATE\" id=\"__VIEWSTATE\" value=\"/wEPDw==\" />"
                + "<input type=\"hidden\" name=\"__EVENTTARGET\" value=\"\" /><p>Rapport</p></form>";
            string nettoye = RegexHelper.RetirerBaliseViewState(Page);
            Assert.DoesNotContain("__VIEWSTATE", nettoye);
            Assert.Contains("__EVENTTARGET", nettoye);
            Assert.Contains("<p>Rapport</p>", nettoye);
        }

        [Fact]
        public void TranslationsComeFromTheFrenchResourcesOrShowTheMarker()
        {
            // The culture is set first, because the expected texts are the French ones.
            StringResources.SetCulture(CultureInfo.GetCultureInfo("fr-FR"));
            Assert.Equal("Utilisateur ou mot de passe incorrect.", Traduction.rs_LoginIncorrect);
            // A key without French text comes back as "RNF=" plus its name, e.g. rs_Aide gives
            // "RNF=Aide".
            Assert.Equal("RNF=Aide", Traduction.rs_Aide);
        }

        private static KeyValuePair<string, string> Kv(string cle, string valeur) => new KeyValuePair<string, string>(cle, valeur);
    }
}
