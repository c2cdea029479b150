namespace DALDATIX.DataManager.Common.Enums
{
    /// <summary>
    /// Этап работы над документом (workstage)
    /// </summary>
    public enum DocumentStage
    {
        SfmSend = 1
    }
}
