using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using Center.Classes;
using Center.Classes.MyReportDotNet;

namespace Center
{
    public class Sources
    {
        /// <summary>
        /// Filled on the first GetCheminDiffusions call and never refreshed, so folders created
        /// later are not seen by the same instance.
        /// </summary>
        private List<DossierDiffusion> diffusions;

        public Sources()
        {

        }

        private static HttpServerUtility GetHttpServerUtility()
        {
            return HttpContext.Current.Server;
        }

        private static string GetCheminDepot()
        {
            // Both parts are lower-cased; for example, project "Alpha" and user "Bob" give
            // "\alpha\bob".
            var lien = "\\" + MyProjet.GetFromSession(HttpContext.Current).GetProjectName().ToLower() + "\\" + HttpContext.Current.User.Identity.Name.ToLower();
            return lien;
        }

        private static string GetCheminGeneralDepot()
        {
            string cheminGeneral = HttpContext.Current.Server.MapPath(Parametrage.CheminRepository) + "\\" + GetCheminDepot();
            return cheminGeneral;
        }

        /// <summary>
        /// Combines the root leaf folders with the children of every parent folder, with no search
        /// filter. It then rebuilds a dictionary keyed by Chemin on each call. Add throws if two
        /// entries share a path.
        /// </summary>
        private Dictionary<string, DossierDiffusion> GetCheminDiffusions()
        {
            if (this.diffusions == null)
            {
                diffusions = GetDiffusions(string.Empty, string.Empty);

                IEnumerable<DossierParent> dp = GetDossiersParentDiffusion(string.Empty);

                foreach (var dossierParent in dp)
                {
                    foreach (var dossierDiffusion in dossierParent.Dossiers)
                    {
                        diffusions.Add(dossierDiffusion);
                    }
                }

            }


            Dictionary <string, DossierDiffusion> dd = new Dictionary<string, DossierDiffusion>(); 
            foreach (var diffusion in diffusions)
            {
                dd.Add(diffusion.Chemin, diffusion);
            }
            return dd;
        }

        #region Methodes Liees a la Diffusion

        /// <summary>
        /// Returns an empty list when there is no session or the user's Diffusion folder is missing. Only
        /// subfolders that contain subfolders of their own become parents.
        /// </summary>
        public IEnumerable<DossierParent> GetDossiersParentDiffusion(string recherche)
        {
            // With no project session there is no user area to read, so an empty list is returned.
            if (!MyProjet.HasSession(HttpContext.Current))
            {
                return new List<DossierParent>();
            }
            string cheminGeneral = GetCheminGeneralDepot();
            string chemin = cheminGeneral + "\\Diffusion";
            if (!Directory.Exists(cheminGeneral) 
                || !Directory.Exists(chemin))
            {
                return new List<DossierParent>();
            }

            string cheminDossiers = "\\" + GetCheminDepot() + "\\Diffusion\\";

            var dossierParents = new List<DossierParent>();

            var dossiers = GetHttpServerUtility().MapPath(Parametrage.CheminRepository) + cheminDossiers;
            var listeDossier = Directory.GetDirectories(dossiers).ToList();

            foreach(var dossier in listeDossier)
            {
                // Only folders that have subfolders become parents, and their count of direct
                // subfolders is passed to the DossierParent.
                int nombreSousDossiers = Directory.GetDirectories(dossier).Length;
                if (nombreSousDossiers > 0)
                {
                    string nomDossier = cheminDossiers + Path.GetFileName(dossier);
                    DossierParent dp = new DossierParent(nomDossier, nombreSousDossiers);
                    // The trailing separator is needed because GetDiffusions appends folder names
                    // directly to this path. A child that has subfolders of its own is skipped
                    // there, so folders below that depth are not listed.
                    foreach (var dpp in GetDiffusions(recherche, nomDossier + "\\"))
                    {
                        dp.Dossiers.Add(dpp);
                    }

                    dossierParents.Add(dp);
                }
            }


            // Where is deferred, so the GetTotal filter runs each time the caller enumerates the
            // result.
            return dossierParents.Where(d => d.GetTotal() > 0);
        }

        public List<DossierDiffusion> GetDiffusions(string recherche, string chemin)
        {
            if (!MyProjet.HasSession(HttpContext.Current))
            {
                return new List<DossierDiffusion>();
            }

            string cheminDossiers;
            // An empty chemin means the root Diffusion folder; any other value is used as a
            // relative path that must already end with a separator.
            if (string.IsNullOrEmpty(chemin))
            {
                cheminDossiers = "\\" + GetCheminDepot() + "\\Diffusion\\";
            }
            else
            {
                cheminDossiers = chemin;
            }

            // The user's root and Diffusion folders are checked even when chemin points at a
            // subfolder.
            if (!Directory.Exists(GetCheminGeneralDepot())
                || !Directory.Exists(GetCheminGeneralDepot() + "\\Diffusion"))
            {
                return new List<DossierDiffusion>();
            }


            var listeDossiers = new List<DossierDiffusion>();

            var dossiers = GetHttpServerUtility().MapPath(Parametrage.CheminRepository) + cheminDossiers;
            var repertoires = Directory.GetDirectories(dossiers).ToList();

            foreach (var v in repertoires)
            {
                // Only leaf folders holding at least one file are kept; empty folders and folders
                // with subfolders are dropped.
                if(!CollectionHelper.HasElements(Directory.GetDirectories(v)))
                {
                    int nombreFichiers = Directory.GetFiles(v).Length;

                    if (nombreFichiers > 0)
                    {
                        listeDossiers.Add(new DossierDiffusion(cheminDossiers + Path.GetFileName(v), nombreFichiers));
                    }
                }
            }

            foreach (var l in listeDossiers)
            {
                var elements = Directory.GetFiles(GetHttpServerUtility().MapPath(Parametrage.CheminRepository) + l.Chemin).ToList();
                foreach (var elem in elements)
                {
                    var nom = Path.GetFileName(elem);
                    // Documents get URL-style links built by GetChemin together with their last
                    // write time.
                    l.Documents.Add(new Document(GetChemin(cheminDossiers) + l.Nom + "/" + nom, File.GetLastWriteTime(elem)));
                }
            }

            if (!string.IsNullOrEmpty(recherche))
            {
                // The search is applied to the folder's Nom, not to the file names.
                listeDossiers = listeDossiers.Where(dossierDiffusion => IsDocumentVerifieRecherche(dossierDiffusion.Nom, recherche)).ToList();
            }

            return listeDossiers;
        }

        /// <summary>
        /// Every space-separated term must occur in the name, ignoring case. For example, "Rapport
        /// ventes" matches "ventes_rapport.pdf". Two adjacent spaces produce an empty term, and an
        /// empty term matches any name.
        /// </summary>
        public static bool IsDocumentVerifieRecherche(string nomDocument, string recherche)
        {
            if (string.IsNullOrEmpty(recherche))
            {
                return true;
            }
            else
            {
                string[] termesRecherche = recherche.ToLower().Split(' ');
                string nomDoc = nomDocument.ToLower();
                return termesRecherche.All(nomDoc.Contains);
            }
        }




        public void SupprimerDocument(string lien)
        {
            // Links use forward slashes, so they are converted before mapping. The resolved path
            // must lie inside the user's area, otherwise UnauthorizedAccessException is thrown
            // before anything is deleted.
            string fichier = GetHttpServerUtility().MapPath(Parametrage.CheminRepository) + "\\" + lien.Replace('/', '\\');
            if (!IsDansDepot(fichier))
            {
                throw new UnauthorizedAccessException();
            }
            File.Delete(fichier);
        }

        public void SupprimerDossier(string chemin)
        {
            string dossier = GetHttpServerUtility().MapPath(Parametrage.CheminRepository) + chemin;
            if (!IsDansDepot(dossier))
            {
                throw new UnauthorizedAccessException();
            }
            // Deletes recursively, including all subfolders and files.
            Directory.Delete(dossier, true);
        }

        private static bool IsDansDepot(string chemin)
        {
            // GetFullPath resolves ".." segments before the comparison. The trailing separator
            // stops "...\bob" from matching a sibling such as "...\bobby". The comparison ignores
            // case.
            string depot = Path.GetFullPath(GetCheminGeneralDepot().Replace('\\', Path.DirectorySeparatorChar)).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string complet = Path.GetFullPath(chemin.Replace('\\', Path.DirectorySeparatorChar));
            return complet.StartsWith(depot, StringComparison.OrdinalIgnoreCase);
        }

        public void ModifierDossier(string chemin)
        {

        }

        public void ModifierPublication()
        {

        }

        public List<Document> GetDocuments(string chemin, string recherche)
        {
            // A path missing from the cache throws KeyNotFoundException.
            DossierDiffusion dd = GetCheminDiffusions()[chemin];

            // The cached folder's document list is cleared and refilled in place, so the list
            // returned on the last line is this same refreshed list.
            dd.Documents.Clear();

            string[] elements = Directory.GetFiles(GetHttpServerUtility().MapPath(Parametrage.CheminRepository) + dd.Chemin);
            foreach (var elem in elements)
            {
                string nomDoc = Path.GetFileName(elem);
                // The diffusion cache file is never listed as a document, and here the search
                // applies to each file name.
                if (nomDoc != Parametrage.FichierDiffusionCache)
                {
                    if (IsDocumentVerifieRecherche(nomDoc, recherche))
                    {
                        dd.Documents.Add(new Document(GetChemin(chemin) + "/" + nomDoc, File.GetLastWriteTime(elem)));
                    }
                }
            }
            return GetCheminDiffusions()[chemin].Documents;
        }

        #endregion

        #region Methodes liees au Reporting

        public List<MyClasseur> GetReporting(string dossier, string recherche)
        {
            try
            {
                var classeurs = MyProjet.GetFromSession(HttpContext.Current).GetPublishableClasseurs(false);
                var listeClasseurs = new List<MyClasseur>();

                foreach(var classeur in classeurs.Where(l => l.Dossier == dossier).ToList())
                { 
                    if (IsDocumentVerifieRecherche(classeur.Libelle, recherche))
                    {
                        listeClasseurs.Add(classeur);
                    }
                }

                listeClasseurs.Sort(ClasseurComparer.Instance);

                return listeClasseurs;
            }
            catch (Exception e)
            {
                ActivityLog.Write(e.Message, string.Empty, string.Empty, string.Empty, string.Empty, false, string.Empty);
                // The error is logged and then rethrown with its original stack.
                throw;
            }
        }

        public IEnumerable<DossierReporting> GetDossierReporting(string recherche)
        {
            // Scanned and other files are excluded. The query is deferred and runs again for each
            // folder count below.
            var listeClasseur = MyProjet.GetFromSession(HttpContext.Current).GetPublishableClasseurs(false).Where(d => !(d.EstFichierScanne||d.EstFichierAutre) && IsDocumentVerifieRecherche(d.Libelle, recherche));

            var dossiers = new List<DossierReporting>();
            // Groups by distinct folder name and skips empty names. For example, folders "A", "A",
            // "B" and "" give A with 2 and B with 1.
            foreach (var nom in listeClasseur.Select(d => d.Dossier).Distinct())
            {
                if(!string.IsNullOrEmpty(nom))
                    dossiers.Add(new DossierReporting(nom, listeClasseur.Count(d => d.Dossier == nom)));
            }
            return dossiers;
        }

        #endregion

        private string GetChemin(string chemin)
        {
            // Turns a backslash path into an application-relative URL. With ApplicationPath "/"
            // and chemin "\d\f", "//d/f" loses its first character and becomes "/d/f". With
            // "/Center", the result "Center/d/f" gets its leading slash restored as "/Center/d/f".
            var lien = HttpContext.Current.Request.ApplicationPath + chemin.Replace('\\', '/');
            lien = lien.Substring(1, lien.Length - 1);
            if (lien.First() != '/')
                return '/' + lien;
            return lien;
        }

    }
}
