namespace DALDATIX.Core.Common.BL.Models
{
    /// <summary>Итог обработки ответа на запрос дополнительной информации</summary>
    public enum FM1Status
    {
        Success,
        Failure
    }
}
