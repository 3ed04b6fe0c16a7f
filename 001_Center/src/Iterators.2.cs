using System.Collections.Generic;
using System.Linq;
using Center.Classes.MyReportDotNet;

/// <summary>
/// Each method lazily walks a report-engine list by index and yields one typed value per item, in
/// list order; nothing runs until the sequence is enumerated.
/// </summary>
internal static class Iterators
{
    public static IEnumerable<int> TmrList1ToListTaille(mrComponent.TmrList aTableau)
    {
        // Count is read on every pass, so items added or removed during enumeration change how
        // many are yielded.
        for (int i = 0; i < aTableau.Count; i = unchecked(i + 1))
        {
            yield return aTableau.get_Items(i).Taille;
        }
        yield break;
    }

    public static IEnumerable<MyTableau> TooGlobl_TableauToList(MyTableau[] aTableau)
    {
        for (int i = 0; i < aTableau.Length; i = unchecked(i + 1))
        {
            // Each element is wrapped in a new MyTableau with false as the second argument rather
            // than yielded as it stands.
            yield return new MyTableau(aTableau[i], false);
        }
        yield break;
    }

    public static IEnumerable<MyEnregistrement> TooGlobl_TableauToList(List<MyEnregistrement> aTableau)
    {
        int i = 0;
        while (i < aTableau.Count)
        {
            // The record gets its position and the whole list, not the element, so the i-th result
            // refers to index i of aTableau.
            yield return new MyEnregistrement(i, aTableau);
            // Unlike the other loops this increment is checked, so passing int.MaxValue throws
            // OverflowException instead of wrapping.
            i = checked(i + 1);
        }
        yield break;
    }

    public static IEnumerable<TableItem> TmrList1ToListGP(mrComponent.TmrList aTableau)
    {
        for (int i = 0; i < aTableau.Count; i = unchecked(i + 1))
        {
            yield return new TableItem(aTableau.get_Items(i));
        }
        yield break;
    }

    public static IEnumerable<int> TListToListIndex(Borland.Vcl.TList aTableau)
    {
        for (int i = 0; i < aTableau.Count; i = unchecked(i + 1))
        {
            yield return aTableau.get_Items(i).Index;
        }
        yield break;
    }

    public static IEnumerable<string> TmrList1ToListHtml(mrComponent.TmrList aTableau)
    {
        for (int i = 0; i < aTableau.Count; i = unchecked(i + 1))
        {
            yield return aTableau.get_Items(i).HTML();
        }
        yield break;
    }

    public static IEnumerable<MyClasseur> TmrList1ToListMyClasseur(mrComponent.TmrList aTableau)
    {
        for (int i = 0; i < aTableau.Count; i = unchecked(i + 1))
        {
            // The label uses the item's own mrLangue, while the description is looked up by
            // GetIdLangue; both come from the same item.
            yield return new MyClasseur(aTableau.get_Items(i).Nom, aTableau.get_Items(i).NomDossier, aTableau.get_Items(i).Proprietaire, aTableau.get_Items(i).GetLibelle(aTableau.get_Items(i).mrLangue), aTableau.get_Items(i).DescriptionList.get_Values(aTableau.get_Items(i).GetIdLangue()), aTableau.get_Items(i).ErreurChargement);
        }
        yield break;
    }

    public static IEnumerable<string> TooGlobl_TmrList1ToListString(Borland.Vcl.TStrings aTableau)
    {
        // Yields the strings in the order the TStrings enumerator gives them.
        foreach (string aRechercher in aTableau)
        {
            yield return aRechercher;
        }
        yield break;
    }

    public static IEnumerable<MyFusion> TListToListMyFusion(Borland.Vcl.TList aTableau)
    {
        for (int i = 0; i < aTableau.Count; i = unchecked(i + 1))
        {
            // Only the four bounds are copied; arguments go first column, first line, last column,
            // last line.
            yield return new MyFusion(aTableau.get_Items(i).PremiereColonne, aTableau.get_Items(i).PremiereLigne, aTableau.get_Items(i).DerniereColonne, aTableau.get_Items(i).DerniereLigne);
        }
        yield break;
    }

    public static IEnumerable<MyPage> TmrList1ToListMyPage(mrComponent.TmrList aTableau)
    {
        for (int i = 0; i < aTableau.Count; i = unchecked(i + 1))
        {
            // The page receives its zero-based index in the list along with the engine item.
            yield return new MyPage(aTableau.get_Items(i), i);
        }
        yield break;
    }

    public static IEnumerable<MyReport_> TmrList1ToListMyReport(mrComponent.TmrList aTableau)
    {
        for (int i = 0; i < aTableau.Count; i = unchecked(i + 1))
        {
            yield return new MyReport_(aTableau.get_Items(i));
        }
        yield break;
    }
}
