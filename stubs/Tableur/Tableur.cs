// Stand-in for the spreadsheet and builder wrapper libraries that the report wrappers implement
// (MyTableur.FW.*, MyBuilder.Wrapper.BI.*): only the members and values that those classes use.
namespace MyTableur.FW.MyEnum
{
    public enum EnumAlignementHorizontal
    {
        eAlignementHorizontalGauche,
        eAlignementHorizontalCentre,
        eAlignementHorizontalDroite,
        eAlignementHorizontalJustifie,
    }

    public enum EnumAlignementVertical
    {
        eAlignementVerticalHaut,
        eAlignementVerticalCentre,
        eAlignementVerticalBas,
    }

    public enum EnumEpaisseurBordure
    {
        eEpaisseurBordureSans,
        eEpaisseurBordureFine,
        eEpaisseurBordureMoyenne,
        eEpaisseurBordureLarge,
    }

    public enum EnumOrientation
    {
        eOrientationVertical,
        eOrientationRotation,
    }

    public enum EnumOperateurTableur
    {
        Egal,
        Different,
        PlusGrand,
        PlusGrandEgal,
        PlusPetit,
        PlusPetitEgal,
        Entre,
        PasEntre,
    }

    public enum EnumAlerteAvanced
    {
        Aucune,
    }
}

namespace MyTableur.FW.Interface
{
    using MyTableur.FW.MyEnum;

    /// <summary>A cell format.</summary>
    public interface IFormat
    {
        EnumOrientation? Orientation { get; }
    }

    /// <summary>An alert comparing a cell with one or two values.</summary>
    public interface IAlerteClassique
    {
    }

    /// <summary>The three alerts of a field.</summary>
    public interface IAlerte
    {
    }
}

namespace MyBuilder.Wrapper.BI.Interface
{
    public interface ITableau
    {
    }

    public interface IChampRupture
    {
    }

    public interface IReportRupture
    {
    }

    public interface IReportFormat
    {
    }
}

namespace MyBuilder.Wrapper.BI.MyEnum
{
    public enum EnumAffectationFormat
    {
        Aucun,
        Personnalise,
        Automatique,
    }
}
