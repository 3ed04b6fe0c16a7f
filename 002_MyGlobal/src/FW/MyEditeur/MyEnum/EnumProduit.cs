namespace MyGlobal.FW.MyEditeur.MyEnum
{
    /// <summary>The publisher's products; Administration.aspx names value 11.</summary>
    public enum EnumProduit
    {
        MYREPORT = 0,
        NetReporting = 1,
        Center = 2,
        CENTERv2 = 3,
        MyCenter = 4,
        CENTRALEJADE = 5,
        Administration = 11,
    }
}
