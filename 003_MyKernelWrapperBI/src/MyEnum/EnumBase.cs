/*
 * Lists the field data types and sort kinds that IChampTri combines to describe each sorted field.
 */
namespace MyKernel.Wrapper.BI.MyEnum
{
    public enum EnumChamp
    {
        Texte,
        Entier,
        Decimal,
        Date,
        Heure,
        DateHeure,
        Booleen
    }

    public enum EnumTri
    {
        Aucun,
        Croissant,
        Decroissant,
        FixeValeur,
        Indicateur,
        FixeZone
    }
}
