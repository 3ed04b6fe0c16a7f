/*
 * An immutable wrapper whose equality, hash and ToString follow the wrapped value, compared with
 * EqualityComparer<T0>.Default.
 */
using System.Collections.Generic;
using System.Diagnostics;

internal sealed class ValueHolder<T0>
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly T0 value;

    [DebuggerHidden]
    public ValueHolder(T0 p) { value = p; }
    public T0 Value => value;

    [DebuggerHidden]
    public override bool Equals(object @object)
    {
        ValueHolder<T0> other = @object as ValueHolder<T0>;
        return other != null && EqualityComparer<T0>.Default.Equals(value, other.value);
    }
    [DebuggerHidden]
    public override int GetHashCode()
    {
        // With a null value the default comparer gives 0, so the hash is just the constant.
        return -1618832960 + EqualityComparer<T0>.Default.GetHashCode(value);
    }
    [DebuggerHidden]
    public override string ToString()
    {
        return string.Format(null, StringTable.Get(503623532), value?.ToString());
    }
}
