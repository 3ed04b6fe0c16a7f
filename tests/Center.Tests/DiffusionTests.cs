using System;
using System.IO;
using System.Linq;
using System.Web;
using Center.Classes.MyReportDotNet;
using Xunit;

namespace Center.Tests
{
    /// <summary>Listing, searching and deleting the diffusion documents of the signed-in user (Sources).</summary>
    [Collection("Hote")]
    public class DiffusionTests
    {
        private readonly HoteFixture _hote;

        public DiffusionTests(HoteFixture hote)
        {
            _hote = hote;
        }

        /// <summary>
        /// A path under the host copy's Repository folder, e.g. Depot("demo", "alice") gives
        /// Racine/Repository/demo/alice.
        /// </summary>
        private string Depot(params string[] parties) => Path.Combine(new[] { _hote.Racine, "Repository" }.Concat(parties).ToArray());

        private void Fichier(params string[] parties)
        {
            // Creates the parent folders first, so writing into a new nested path does not fail.
            Directory.CreateDirectory(Path.GetDirectoryName(Depot(parties)));
            File.WriteAllText(Depot(parties), "contenu");
        }

        /// <summary>Opens the project for alice in the session.</summary>
        private static Sources Sources()
        {
            // Single() requires the host settings to list exactly one project.
            var projet = Login.GetNomProjetList().Single();
            // The user name comes from the principal that Executer set on the current request.
            new MyProjet(projet.Nom, projet.MySystem, HttpContext.Current.User.Identity.Name).SaveToSession(HttpContext.Current);
            return new Sources();
        }

        [Fact]
        public void DocumentsAreListedSearchedAndDeletedOnlyInsideTheUsersRepository()
        {
            Fichier("demo", "alice", "Diffusion", "Rapports mars", "ventes.pdf");
            Fichier("demo", "alice", "Diffusion", "Parent", "Sous dossier", "stock.txt");
            // An empty folder, and "Parent", which holds only a subfolder, are expected to stay
            // out of the diffusion list.
            Directory.CreateDirectory(Depot("demo", "alice", "Diffusion", "Vide"));
            // Bob's file is the one that both deletion attempts below must leave in place.
            Fichier("demo", "bob", "Diffusion", "Paie", "secret.txt");

            // liste[5] is the link of ventes.pdf and liste[6] is the path of "Sous dossier". Both
            // are reused by the later calls.
            var liste = _hote.Hote.Executer("alice", () =>
            {
                var sources = Sources();
                var dossiers = sources.GetDiffusions(string.Empty, string.Empty);
                var parents = sources.GetDossiersParentDiffusion(string.Empty).ToList();
                var documents = sources.GetDocuments(dossiers.Single().Chemin, string.Empty);
                return new[]
                {
                    string.Join("|", dossiers.Select(d => d.Nom)),
                    string.Join("|", parents.SelectMany(p => p.Dossiers).Select(d => d.Nom)),
                    sources.GetDiffusions("MARS rapports", string.Empty).Count.ToString(),
                    sources.GetDiffusions("avril", string.Empty).Count.ToString(),
                    string.Join("|", documents.Select(d => d.Nom)),
                    documents.Single().Lien,
                    parents.Single().Dossiers.Single().Chemin,
                };
            });
            // The search "MARS rapports" finds "Rapports mars" regardless of case and word order.
            // "avril" finds nothing.
            Assert.Equal(new[] { "Rapports mars", "Sous dossier", "1", "0", "ventes.pdf" }, liste.Take(5));

            string refus = _hote.Hote.Executer("alice", lien =>
            {
                var sources = Sources();
                // The second path climbs out of alice's folder with "..". Each path must throw
                // UnauthorizedAccessException.
                foreach (var ailleurs in new[] { "/demo/bob/Diffusion/Paie/secret.txt", "/demo/alice/../bob/Diffusion/Paie/secret.txt" })
                {
                    try
                    {
                        sources.SupprimerDocument(ailleurs);
                        // Returning the path makes Assert.Null fail and show which deletion went
                        // through.
                        return "supprimé : " + ailleurs;
                    }
                    catch (UnauthorizedAccessException)
                    {
                    }
                }
                sources.SupprimerDocument(lien);
                return null;
            }, liste[5]);
            Assert.Null(refus);
            Assert.False(File.Exists(Depot("demo", "alice", "Diffusion", "Rapports mars", "ventes.pdf")));
            Assert.True(File.Exists(Depot("demo", "bob", "Diffusion", "Paie", "secret.txt")));

            // Deleting the folder removes it together with the file it holds.
            _hote.Hote.Executer("alice", chemin => { Sources().SupprimerDossier(chemin); return 0; }, liste[6]);
            Assert.False(Directory.Exists(Depot("demo", "alice", "Diffusion", "Parent", "Sous dossier")));
        }
    }
}
