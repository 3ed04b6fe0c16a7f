/*
 * Exposes only the sort kind that IChampTri.Tri reports for a field.
 */
using MyKernel.Wrapper.BI.MyEnum;

namespace MyKernel.Wrapper.BI.Interface
{
    public interface ITriBase
    {
        EnumTri TypeTri { get; }
    }
}
