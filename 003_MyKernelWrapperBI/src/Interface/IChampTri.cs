using MyKernel.Wrapper.BI.MyEnum;

namespace MyKernel.Wrapper.BI.Interface
{
    /// <summary>
    /// Cette interface représente un champ de base de données associé à un tri
    /// </summary>
    public interface IChampTri
    {
        /// <summary>
        /// Représente le tri qui est appliqué à ce <see cref="IChampTri"/> <para/>
        /// Sur ce tri <para/>
        /// - <see cref="ITriBase.TypeTri"/>          : Représente le type de tri associé à ce <see cref="IChampTri"/> <para/>
        /// - Pour un <see cref="EnumTri.FixeValeur"/>, on peut accéder à : <see cref="ITriFixer.ListeValeursString"/> 
        /// </summary>
        ITriBase Tri { get; }
        /// <summary>
        /// Index du tri, c'est à dire l'ordre de priorité lorsqu'il existe plusieurs champs<para/>
        /// Par exemple, pour 3 champs, les index possibles sont 0, 1 et 2
        /// </summary>
        int IndexTri { get; }
        /// <summary>
        /// Type du champ représenté
        /// </summary>
        /// <seealso cref="EnumChamp" />    
        EnumChamp Type { get; }
        /// <summary>
        /// Type à considérer après application du champ <see cref="IChampTri.Tri"/> s'il est un champ d'agrégation
        /// <list type="bullet">
        /// <item><description> Si le tri associé est un tri Indicateur : Alors le type du champ reste le même</description> </item>
        /// <item><description> Sinon il devient un type integer</description> </item>
        /// </list>
        /// </summary>
        EnumChamp TypeAvecAgregation { get; }
    }
}
