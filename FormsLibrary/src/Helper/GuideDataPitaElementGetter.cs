
/*
 * Parameterless callback typed to return object, so callers must cast the result.
 */
namespace FormsLibrary.Helper
{
    public delegate object GuideDataPitaElementGetter();
}
