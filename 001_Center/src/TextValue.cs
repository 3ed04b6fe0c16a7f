/// <summary>
/// Variant of kind 7 holding a string. The boxed accessors read and write that string, and
/// AssignFrom copies the tag along with text from another TextValue or from a ShortVariant's value
/// cast to string.
/// </summary>
internal sealed class TextValue : VariantBase {
    private string text;
    public TextValue() : base(7) {
    }
    public string GetText() {
        return text;
    }
    public void SetText(string value) {
        text = value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public override object BoxedValue() {
        return GetText();
    }
    [System.Runtime.CompilerServices.SpecialName]
    public override void BoxedValue(object value) {
        SetText((string)value);
    }
    /// <summary>
    /// The tag is copied before the kind is checked, so an unsupported source still changes this
    /// value's tag before ArgumentOutOfRangeException is thrown.
    /// </summary>
    public override VariantBase AssignFrom(VariantBase source) {
        SetTag(source.GetTag());
        switch (source.GetKind()) {
            case 7: SetText(((TextValue)source).GetText()); break;
            case 2: SetText((string)((ShortVariant)source).Value()); break;
            default: throw new System.ArgumentOutOfRangeException();
        }
        return this;
    }
    public override VariantBase Clone() {
        TextValue result = new TextValue();
        result.SetText(text);
        result.SetTag(GetTag());
        return result;
    }
}
