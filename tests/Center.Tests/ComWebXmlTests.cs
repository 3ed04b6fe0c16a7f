using System.Linq;
using Center.Classes.MyReportDotNet;
using Center.COM_WEB;
using mrReport;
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
                // As GenerateReportXml does: the call's attributes go to the project's user.
                myProjet.ApplyUserAttributes("Region=Sud;Pays=BE", "alice");
                var classeur = myProjet.GetPublishableClasseurs(false).First(c => c.Name == "Ventes");
                var reporting = myProjet.FindReporting("Ventes");
                // Two reports of the same title.
                var page = reporting.mrPageList[0];
                page.mrReportList.Add(new TmrReport(page, page.mrReportList, "Ventes"));
                page.mrReportList.Add(new TmrReport(page, page.mrReportList, "Ventes"));
                classeur.Load(reporting);
                return new[] { string.Join("|", classeur.GetPages().Select(p => p.GetName())), myProjet.FindUser("alice").AttributList.get_Values("Region"), GenerateurXML.GenererXML(classeur) };
            });
            Assert.Equal("Synthese", xml[0]);
            Assert.Equal("Sud", xml[1]);
            // A page without a chart is not shown (MyPage), so no sheet is written for it.
            Assert.Equal("<Feuilles Nom=\"Ventes\" />", xml[2]);
        }

        [Fact]
        public void ReportTypeKeysRoundTrip()
        {
            foreach (var cle in new[] { "ZoneRapport", "ZoneListe", "ZoneCelluleSimple", "ZoneListeDeroulante", "ZoneSurChamp", "ZoneLibre", "ZoneSaisie", "ZoneUtilitaire", "ZoneGraphique", "ZoneGraphiqueJauge", "ZoneTitre" })
                Assert.Equal(cle, TypeReportExtension.ToValeurCle(TypeReportExtension.ConvertEnumTypeReportGrey(cle)));
        }
    }
}
