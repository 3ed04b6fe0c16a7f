/// <summary>
/// Base for variant kinds that refuse boxed access: both BoxedValue overrides throw
/// InvalidOperationException, whether reading or assigning the value.
/// </summary>
internal abstract class AbstractTypedValue : VariantBase {
    public AbstractTypedValue(int kind) : base(kind) {
    }
    [System.Runtime.CompilerServices.SpecialName]
    public override object BoxedValue() {
        throw new System.InvalidOperationException();
    }
    [System.Runtime.CompilerServices.SpecialName]
    public override void BoxedValue(object value) {
        throw new System.InvalidOperationException();
    }
}
