// Stand-in for the report engine's list unit (mrComponent): only the members that the site calls.
using System;
using System.Collections;
using System.Linq;

namespace mrComponent
{
    /// <summary>The engine's base list: an ordered, non-generic list of items.</summary>
    public class TmrList : IEnumerable
    {
        protected readonly ArrayList FItems = new ArrayList();

        public int Count => FItems.Count;

        public void Vider() => FItems.Clear();

        public void Liberer() => FItems.Clear();

        public IEnumerator GetEnumerator() => FItems.GetEnumerator();
    }

    /// <summary>A list whose items are of one type.</summary>
    public class TmrList<T> : TmrList
    {
        public T get_Items(int index) => (T)FItems[index];

        public T this[int index] => (T)FItems[index];

        public void Add(T item) => FItems.Add(item);
    }

    /// <summary>An item that a list finds by its name.</summary>
    public interface ImrNomme
    {
        string Nom { get; }
    }

    /// <summary>A list of named items, searched by name without regard to case.</summary>
    public class TmrListNommee<T> : TmrList<T> where T : class, ImrNomme
    {
        public T GetByNom(string nom, object proprietaire = null)
        {
            return FItems.Cast<T>().FirstOrDefault(i => string.Equals(i.Nom, nom, StringComparison.OrdinalIgnoreCase));
        }
    }
}
