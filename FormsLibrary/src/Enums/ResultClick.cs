/*
 * Click outcomes with only Add fixed at 0; the rest count up implicitly, so OpenGuideForm is 20,
 * and inserting a member shifts every later value.
 */
namespace FormsLibrary.Enums
{
    public enum ResultClick
    {
        Add = 0,
        Edit,
        View,
        Dell,
        DelAll,
        Save,
        Cancel,
        Block,
        UnBlock,
        TaskFieldsMapListFormShow,
        TaskLoggerFormShow,
        CheckIncomingDocument,
        Search,
        Send,
        Install,
        UnInstall,
        ViewDetail,
        Compare,
        AddWithoutParentNoDialog,
        SendUpdateRequest,
        OpenGuideForm
    }
}
