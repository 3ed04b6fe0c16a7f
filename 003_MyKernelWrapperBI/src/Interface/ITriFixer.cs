/*
 * Gives a fixed-value sort its list of values as read-only strings.
 */
using System.Collections.ObjectModel;

namespace MyKernel.Wrapper.BI.Interface
{
    public interface ITriFixer
    {
        ReadOnlyCollection<string> ListeValeursString { get; }
    }
}
