/// <summary>
/// Declares an internal class with no members or behavior.
/// </summary>
internal class UnusedHelper
{
}
