using System;
using System.Collections.Generic;
using Center.Classes.MyReportDotNet;

namespace Center
{
    /// <summary>A diffusion folder of the user's repository and its documents.</summary>
    public class DossierDiffusion
    {
        /// <param name="chemin">Path under the repository, with '\' separators.</param>
        /// <param name="nombreDocuments">The number of files in the folder.</param>
        public DossierDiffusion(string chemin, int nombreDocuments)
        {
            Chemin = chemin;
            NombreDocuments = nombreDocuments;
            Documents = new List<Document>();
        }

        public string Chemin { get; }

        /// <summary>The folder's own name, the last part of Chemin.</summary>
        public string Nom => Chemin.TrimEnd('\\').Substring(Chemin.TrimEnd('\\').LastIndexOf('\\') + 1);

        public int NombreDocuments { get; }

        public List<Document> Documents { get; }
    }

    /// <summary>A diffusion folder that holds diffusion folders.</summary>
    public class DossierParent
    {
        public DossierParent(string nom, int nombreSousDossiers)
        {
            Nom = nom;
            NombreSousDossiers = nombreSousDossiers;
            Dossiers = new List<DossierDiffusion>();
        }

        public string Nom { get; }

        public int NombreSousDossiers { get; }

        public List<DossierDiffusion> Dossiers { get; }

        /// <summary>The number of its folders that hold documents.</summary>
        public int GetTotal() => Dossiers.Count;
    }

    /// <summary>A document of a diffusion folder: its link and its date.</summary>
    public class Document
    {
        public Document(string lien, DateTime date)
        {
            Lien = lien;
            Date = date;
        }

        public string Lien { get; }

        public string Nom => Lien.Substring(Lien.LastIndexOf('/') + 1);

        public DateTime Date { get; }
    }

    /// <summary>A folder of reportings and how many reportings it holds.</summary>
    public class DossierReporting
    {
        public DossierReporting(string nom, int nombreReportings)
        {
            Nom = nom;
            NombreReportings = nombreReportings;
        }

        public string Nom { get; }

        public int NombreReportings { get; }
    }

    /// <summary>Orders workbooks by label, ignoring case.</summary>
    public sealed class ClasseurComparer : IComparer<MyClasseur>
    {
        public static readonly ClasseurComparer Instance = new ClasseurComparer();

        private ClasseurComparer()
        {
        }

        public int Compare(MyClasseur x, MyClasseur y) => string.Compare(x.Libelle, y.Libelle, StringComparison.CurrentCultureIgnoreCase);
    }
}
