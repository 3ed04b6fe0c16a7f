/// <summary>
/// Variant of kind 15 storing an unsigned native-size integer. Clone copies the value and tag, the
/// boxed setter unboxes a nuint, and AssignFrom converts from a fixed set of other variant kinds,
/// identified by their kind numbers.
/// </summary>
internal sealed class UIntPtrVariant : VariantBase {
    private nuint storedValue;
    public UIntPtrVariant() : base(15) {
    }
    public nuint GetValue() {
        return storedValue;
    }
    public void SetValue(nuint value) {
        storedValue = value;
    }
    public override VariantBase Clone() {
        UIntPtrVariant result = new UIntPtrVariant();
        result.SetValue(storedValue);
        result.SetTag(GetTag());
        return result;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public override object BoxedValue() {
        return GetValue();
    }
    [System.Runtime.CompilerServices.SpecialName]
    public override void BoxedValue(object value) {
        // Unboxing requires the object to be exactly a boxed nuint; a boxed value of any other
        // type throws InvalidCastException.
        SetValue((nuint)value);
    }
    /// <summary>
    /// The tag is copied before the kind switch, so an unsupported kind still overwrites the tag
    /// before ArgumentOutOfRangeException is thrown. Most cases widen through uint or ulong before
    /// becoming a pointer-sized value.
    /// </summary>
    public override VariantBase AssignFrom(VariantBase source) {
        SetTag(source.GetTag());
        switch (source.GetKind()) {
        case 15:
            SetValue(((UIntPtrVariant)source).GetValue());
            break;
        case 14:
            SetValue((System.UIntPtr)(uint)((DecimalVariant)source).GetValue());
            break;
        case 1:
            SetValue((System.UIntPtr)(ulong)((IntVariant)source).Value());
            break;
        case 6:
            SetValue((System.UIntPtr)(uint)((UShortVariant)source).Value());
            break;
        case 9:
            SetValue((System.UIntPtr)((UInt32Cell)source).GetValue());
            break;
        case 3:
            SetValue((System.UIntPtr)(ulong)((Int64Cell)source).GetValue());
            break;
        case 19:
            SetValue((System.UIntPtr)((FlagVariant)source).GetValue());
            break;
        case 2:
            SetValue((nuint)((ShortVariant)source).Value());
            break;
        case 24:
            SetValue((System.UIntPtr)(ulong)((FloatVariant)source).Value());
            break;
        case 25:
            // This kind goes through Convert.ToUInt64 rather than a direct cast, so its value is
            // converted to ulong instead of being unboxed.
            SetValue(new System.UIntPtr(System.Convert.ToUInt64(((BoxedVariant)source).Value())));
            break;
        case 0:
            SetValue((System.UIntPtr)(ulong)((ByteVariant)source).Value());
            break;
        default:
            throw new System.ArgumentOutOfRangeException();
        }
        return this;
    }
}
