/// <summary>
/// Declares an internal class with no members, visible only within its assembly.
/// </summary>
internal class EmptyClass {
}
