/// <summary>
/// Holds a name given at construction, unchecked so null passes through, and returns it via
/// GetName.
/// </summary>
internal sealed class NamedLabel {
   /// <summary>
   /// Hides this field from debugger variable windows.
   /// </summary>
   [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
   private string name;

   internal NamedLabel(
      string value) {
      SetName( value );
   }
   internal string GetName() {
      return name;
   }
   private void SetName(
      string value) {
      name = value;
   }
}
