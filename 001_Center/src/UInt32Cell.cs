/*
 * Holds an unsigned 32-bit value as the variant of kind 9, the code that AssignFrom maps back to
 * UInt32Cell. The Value setter and AssignFrom convert incoming data to uint, using unchecked casts
 * for known numeric types and Convert.ToUInt32 otherwise. AssignFrom copies the other cell's tag
 * before reading its value.
 */
using System;

internal sealed class UInt32Cell : VariantBase
{
    private uint storedValue;

    public UInt32Cell() : base(9)
    {
    }

    public uint GetValue() => storedValue;

    public void SetValue(uint s)
    {
        storedValue = s;
    }

    public override object Value
    {
        get => GetValue();
        set
        {
            // Signed and wider integers wrap: a short or int of -1 becomes 4294967295, and a long
            // of 4294967296 becomes 0.
            if (value is short)
            {
                SetValue((uint)(short)value);
                return;
            }

            if (value is int)
            {
                SetValue((uint)(int)value);
                return;
            }

            if (value is long)
            {
                SetValue((uint)(long)value);
                return;
            }

            if (value is ulong)
            {
                SetValue((uint)(ulong)value);
                return;
            }

            // Float and double casts drop the fraction; values outside the uint range give an
            // unspecified result rather than an exception.
            if (value is float)
            {
                SetValue((uint)(float)value);
                return;
            }

            if (value is double)
            {
                SetValue((uint)(double)value);
                return;
            }

            // Convert.ToUInt32 throws OverflowException for negative or too-large values, unlike
            // the casts above, and gives 0 for null.
            SetValue(Convert.ToUInt32(value));
        }
    }

    /// <summary>
    /// Clone copies both value and tag into a fresh cell, so changing the clone's value afterwards
    /// leaves the original untouched.
    /// </summary>
    public override VariantBase Clone()
    {
        UInt32Cell clone = new UInt32Cell();
        clone.SetValue(storedValue);
        clone.SetTag(GetTag());
        return clone;
    }

    public override VariantBase AssignFrom(VariantBase other)
    {
        SetTag(other.GetTag());
        switch (other.GetKind())
        {
            case 13:
                // Going through Convert.ToByte limits this kind to 0 to 255; other values throw
                // OverflowException.
                SetValue(Convert.ToByte(((TypedVariant)other).Value()));
                break;

            case 14:
                SetValue((uint)((DecimalVariant)other).Value());
                break;

            case 20:
                SetValue((uint)((LongVariant)other).Value());
                break;

            case 1:
                SetValue((uint)((IntVariant)other).Value());
                break;

            case 5:
                SetValue((uint)((DoubleVariant)other).Value());
                break;

            case 6:
                SetValue(((UShortVariant)other).Value());
                break;

            case 9:
                SetValue(((UInt32Cell)other).GetValue());
                break;

            case 3:
                // Int64Cell values keep only their low 32 bits: 4294967297 becomes 1 and -1
                // becomes 4294967295.
                SetValue((uint)((Int64Cell)other).GetValue());
                break;

            case 19:
                SetValue((uint)((FlagVariant)other).Value());
                break;

            case 25:
                SetValue(Convert.ToUInt32(((BoxedVariant)other).Value()));
                break;

            case 2:
                SetValue(Convert.ToUInt32(((ShortVariant)other).Value()));
                break;

            case 4:
                SetValue((uint)(int)((IntPtrVariant)other).Value());
                break;

            case 15:
                SetValue((uint)((UIntPtrVariant)other).Value());
                break;

            case 24:
                SetValue((uint)((FloatVariant)other).Value());
                break;

            case 0:
                SetValue(((ByteVariant)other).Value());
                break;

            default:
                // Unknown kinds throw, but the tag has already been replaced by then.
                throw new ArgumentOutOfRangeException();
        }

        return this;
    }
}
