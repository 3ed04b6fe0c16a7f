/*
 * Turns the engine's indexed lists into lazy sequences of values or wrapper objects, yielding one
 * result per item. Nothing is read until the sequence is enumerated. Count is read again at every
 * loop test, so the list must stay valid and unchanged while enumeration runs.
 */
using System.Collections.Generic;
using System.Linq;
using Center.Classes.MyReportDotNet;

internal static partial class Iterators
{
    public static IEnumerable<int> TmrListToListTaille(mrTaille.TmrTailleList aTableau)
    {
        for (int i = 0; i < aTableau.Count; i++)
        {
            yield return aTableau.get_Items(i).Taille;
        }
    }

    public static IEnumerable<MyTableau> TableauToList(mrMoteurDimension.TmrTableauSimple[] aTableau)
    {
        for (int i = 0; i < aTableau.Length; i++)
        {
            // Each table is wrapped in a new MyTableau, with false: not a header table.
            yield return new MyTableau(aTableau[i], false);
        }
    }

    public static IEnumerable<MyEnregistrement> TableauToList(mrMoteurDimension.TmrEnregistrementList aTableau)
    {
        int i = 0;
        while (i < aTableau.Count)
        {
            // The record gets its position and the whole list, so the i-th result refers to index i
            // of aTableau.
            yield return new MyEnregistrement(i, aTableau);
            // With checked, the increment throws OverflowException instead of wrapping to a
            // negative index.
            i = checked(i + 1);
        }
    }

    public static IEnumerable<TableItem> TmrListToListTableItem(mrChampReport.TmrChampReportList aTableau)
    {
        for (int i = 0; i < aTableau.Count; i++)
        {
            yield return new TableItem(aTableau.get_Items(i));
        }
    }

    public static IEnumerable<int> TListToListIndex(mrMoteurDimension.TmrIndexList aTableau)
    {
        for (int i = 0; i < aTableau.Count; i++)
        {
            // Yields the Index field of each item, in list order.
            yield return aTableau.get_Items(i).Index;
        }
    }

    public static IEnumerable<string> TmrListToListHtml(mrCouleur.TmrCouleurList aTableau)
    {
        for (int i = 0; i < aTableau.Count; i++)
        {
            yield return aTableau.get_Items(i).HTML();
        }
    }

    public static IEnumerable<MyClasseur> TmrListToListMyClasseur(mrReporting.TmrReportingList aTableau, MyProjet project)
    {
        for (int i = 0; i < aTableau.Count; i++)
        {
            // Every workbook wrapper receives the same project instance.
            yield return new MyClasseur(aTableau.get_Items(i), project);
        }
    }

    public static IEnumerable<string> TmrListToListString(Borland.Vcl.TStrings aTableau)
    {
        // The strings are read through the enumerator of TStrings rather than by index.
        foreach (string texte in aTableau)
        {
            yield return texte;
        }
    }

    public static IEnumerable<MyFusion> TListToListMyFusion(mrFusion.TmrFusionList aTableau)
    {
        for (int i = 0; i < aTableau.Count; i++)
        {
            // Only the four bounds are copied, in the order of the MyFusion constructor: first
            // line, first column, last line, last column.
            yield return new MyFusion(aTableau.get_Items(i).PremiereLigne, aTableau.get_Items(i).PremiereColonne, aTableau.get_Items(i).DerniereLigne, aTableau.get_Items(i).DerniereColonne);
        }
    }

    public static IEnumerable<MyPage> TmrListToListMyPage(mrPage.TmrPageList aTableau)
    {
        for (int i = 0; i < aTableau.Count; i++)
        {
            // The list index goes to MyPage with its item, so the first page receives 0.
            yield return new MyPage(aTableau.get_Items(i), i);
        }
    }

    public static IEnumerable<MyReport_> TmrListToListMyReport(mrReport.TmrReportList aTableau)
    {
        for (int i = 0; i < aTableau.Count; i++)
        {
            // As with the other wrappers, a new MyReport_ is built on each enumeration, so
            // enumerating twice gives distinct instances.
            yield return new MyReport_(aTableau.get_Items(i));
        }
    }
}
