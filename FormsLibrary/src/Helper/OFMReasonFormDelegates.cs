/*
 * Result codes Ok 0 and Cancel 1, plus a handler taking OFMReasonFormEventArgs.
 */
namespace FormsLibrary.Helper
{
    public enum OFMReasonFormResultClick
    {
        Ok = 0,
        Cancel = 1
    }

    public delegate void OFMReasonFormEventHandler(object sender, OFMReasonFormEventArgs args);
}
