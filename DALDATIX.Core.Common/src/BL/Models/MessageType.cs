namespace DALDATIX.Core.Common.BL.Models
{
    /// <summary>
    /// Numbers are explicit and overlap ReceiptType (3 and 25 appear in both), so a bare number
    /// does not identify the enum.
    /// </summary>
    public enum MessageType
    {
        NONE = 0, //Тип не определён
        FM1 = 1, //Сообщение о ФО
        Quittance2 = 3, //Квитанция-2 (2 - было занято)
        AdditionalInfoRequest = 4, //Запрос на получение дополнительной информации
        AdditionalInfoResponse = 5, //Типовой ответ (Подготовка дополнительной информации в ответ на сообщение)
        RegistrationRequest = 11, //Заявка 
        FM2 = 20, //Уведомляющее сообщение о подозрительной операции
        OperationsRequest = 22, //Внеплановый запрос по операциям из КФМ
        OperationsRequestReceipt = 23, //Квитанция о приеме СФМ/ЮЛП внепланового запроса из КФМ
        OperationsResponse = 24, //Ответ по операциям на запрос из КФМ 
        OperationsResponseReceipt = 25, //Квитанция о приеме КФМ ответа по операциям 
        BIS_CL01 = 31, //Сообщение БИС CL01
        BIS_CZ01 = 32, //Сообщение БИС CZ01
        BIS_LIC_SUBMISSION = 33 //Сообщение БИС о лицензии
    }
}
