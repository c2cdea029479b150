namespace DALDATIX.DataManager.Common.Exceptions.Enums
{
    /// <summary>
    /// Values 2 to 8 are unused. Exception is 9.
    /// </summary>
    public enum ExceptionType
    {
        DataException=0,//"Ошибка получения или передачи данных из/в БД"
        DataLogicException = 1,//"Ошибка бизнес логики обработки данных"
        Exception=9//"Неизвестная ошибка"
    }
}
