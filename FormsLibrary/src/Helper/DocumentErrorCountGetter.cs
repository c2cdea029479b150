/*
 * Parameterless callback that returns a nullable int, so callers may receive null instead of a
 * count.
 */
namespace FormsLibrary.Helper
{
    public delegate int? DocumentErrorCountGetter();
}
