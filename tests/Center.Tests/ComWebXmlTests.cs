using System.Linq;
using Center.Classes.MyReportDotNet;
using Center.COM_WEB;
using Xunit;

namespace Center.Tests
{
    /// <summary>The XML that ComWeb's reportingxml builds, over a workbook of the engine stand-in.</summary>
    [Collection("Hote")]
    public class ComWebXmlTests
    {
        private readonly HoteFixture _hote;

        public ComWebXmlTests(HoteFixture hote)
        {
            _hote = hote;
        }

        [Fact]
        public void GenerateurXmlWritesTheLoadedWorkbook()
        {
            var xml = _hote.Hote.Executer("alice", () =>
            {
                var projet = Login.GetNomProjetList().Single();
                var myProjet = new MyProjet(projet.Nom, projet.MySystem, "alice");
                myProjet.LoadUserList(true);
                myProjet.RefreshUser(false);
                var classeur = myProjet.GetPublishableClasseurs(false).First(c => c.Name == "Ventes");
                classeur.Load(myProjet.FindReporting("Ventes"));
                return new[] { string.Join("|", classeur.GetPages().Select(p => p.GetName())), GenerateurXML.GenererXML(classeur) };
            });
            Assert.Equal("Synthese", xml[0]);
            // A page without a chart is not shown (MyPage), so no sheet is written for it.
            Assert.Equal("<Feuilles Nom=\"Ventes\" />", xml[1]);
        }
    }
}
