/*
 * Wraps one element of an Array, addressed by a long index, as a variant value of kind 12. Reads
 * and writes go straight to the shared array, and copies and equality work on the array reference
 * and the index.
 */
using System;

internal sealed class ArrayElementRef : ValueBase
{
    private const int ArrayElementKind = 12;

    private Array values;
    private long index;

    public ArrayElementRef() : base(ArrayElementKind)
    {
    }

    public Array GetValues()
    {
        return values;
    }

    public void SetValues(Array value)
    {
        values = value;
    }

    public long GetIndex()
    {
        return index;
    }

    public void SetIndex(long value)
    {
        index = value;
    }

    /// <summary>
    /// Array.GetValue and SetValue with a long index throw for a multi-dimensional array or an
    /// index past its bounds.
    /// </summary>
    public override object Value
    {
        get
        {
            return values.GetValue(index);
        }
        set
        {
            values.SetValue(value, index);
        }
    }

    public override VariantBase CopyFrom(VariantBase source)
    {
        // vr is called before the kind check, so it still runs when the source is rejected with
        // ArgumentOutOfRangeException.
        vr(source.cwf());
        if (source.vr() == ArrayElementKind)
        {
            ArrayElementRef other = (ArrayElementRef)source;
            SetValues(other.GetValues());
            SetIndex(other.GetIndex());
            ul(other.ul());
        }
        else
        {
            throw new ArgumentOutOfRangeException();
        }
        return this;
    }

    public override VariantBase Clone()
    {
        ArrayElementRef clone = new ArrayElementRef();
        clone.SetValues(values);
        clone.SetIndex(index);
        clone.ul(ul());
        clone.vr(cwf());
        return clone;
    }

    public override bool IsEqualTo(ValueBase other)
    {
        ArrayElementRef element = (ArrayElementRef)other;
        return GetIndex() == element.GetIndex() && GetValues() == element.GetValues();
    }
}
