namespace DALDATIX.UponRequestAdditionalInfo.Helper.Delegates
{
    using DALDATIX.DataManager.Common.Interfaces.Objects;

    /// <summary>
    /// Представляет метод, который возвращает пустой документ по запросу дополнительных сведений.
    /// </summary>
    public delegate IDocument UponRequestEmptyDocumentGetter();
}
