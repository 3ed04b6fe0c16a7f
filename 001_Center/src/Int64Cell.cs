/*
 * Holds a signed 64-bit value as the variant of kind 3, the code that AssignFrom maps back to
 * Int64Cell. Both the Value setter and AssignFrom turn incoming data into a long. They use
 * unchecked casts where the type is known and Convert.ToInt64 otherwise, so some inputs wrap or
 * truncate while others throw.
 */
using System;

internal sealed class Int64Cell : VariantBase
{
    private long storedValue;

    public Int64Cell() : base(3)
    {
    }

    public Int64Cell(long s) : this()
    {
        storedValue = s;
    }

    public long GetValue() => storedValue;

    public void SetValue(long s)
    {
        storedValue = s;
    }

    public override object Value
    {
        get => GetValue();
        set
        {
            // The cast wraps: ulong 18446744073709551615 becomes -1.
            if (value is ulong)
            {
                SetValue((long)(ulong)value);
                return;
            }

            // Float and double casts drop the fraction toward zero: 2.9 gives 2 and -2.9 gives -2.
            if (value is float)
            {
                SetValue((long)(float)value);
                return;
            }

            if (value is double)
            {
                SetValue((long)(double)value);
                return;
            }

            // Anything else goes through Convert.ToInt64, which parses numeric strings, gives 0
            // for null, and throws when a value cannot be converted or is out of range.
            SetValue(Convert.ToInt64(value));
        }
    }

    public override VariantBase Clone()
    {
        Int64Cell clone = new Int64Cell();
        clone.SetValue(storedValue);
        clone.SetTag(GetTag());
        return clone;
    }

    public override VariantBase AssignFrom(VariantBase other)
    {
        // The tag is copied before the kind check, so an unknown kind throws with the tag already
        // changed.
        SetTag(other.GetTag());
        switch (other.GetKind())
        {
            case 13:
                // Going through Convert.ToByte means values outside 0 to 255 throw
                // OverflowException instead of reaching the long.
                SetValue(Convert.ToByte(((TypedVariant)other).Value()));
                break;

            case 14:
                SetValue((long)((DecimalVariant)other).Value());
                break;

            case 20:
                SetValue((long)((LongVariant)other).Value());
                break;

            case 1:
                SetValue(((IntVariant)other).Value());
                break;

            case 5:
                SetValue((long)((DoubleVariant)other).Value());
                break;

            case 6:
                SetValue(((UShortVariant)other).Value());
                break;

            case 9:
                SetValue(((UInt32Cell)other).GetValue());
                break;

            case 3:
                SetValue(((Int64Cell)other).GetValue());
                break;

            case 19:
                SetValue((long)((FlagVariant)other).Value());
                break;

            case 25:
                SetValue(Convert.ToInt64(((BoxedVariant)other).Value()));
                break;

            case 2:
                SetValue(Convert.ToInt64(((ShortVariant)other).Value()));
                break;

            case 4:
                SetValue((long)((IntPtrVariant)other).Value());
                break;

            case 15:
                SetValue((long)(ulong)((UIntPtrVariant)other).Value());
                break;

            case 24:
                SetValue((long)((FloatVariant)other).Value());
                break;

            case 0:
                SetValue(((ByteVariant)other).Value());
                break;

            default:
                throw new ArgumentOutOfRangeException();
        }

        return this;
    }
}
