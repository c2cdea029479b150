namespace DALDATIX.Core.Common.BL.Models
{
    /// <summary>
    /// Numbers interleave with MessageType. FM1Reject shares 3 with MessageType.Quittance2, and
    /// ClientOperationsResponseReceipt shares 25 with MessageType.OperationsResponseReceipt.
    /// </summary>
    public enum ReceiptType
    {
        FM1Delivery = 2, //Квитанция о принятии сообщения о ФО
        FM1Reject = 3, //Квитанция о непринятии сообщения о ФО
        AdditionalInfoRequestReceipt = 6, //Квитанция-уведомление о получении запроса на подготовку дополнительной информации
        AdditionalInfoResponseReceipt = 7, //Квитанция-уведомление о получении подготовленной информации
        
        RegistrationRequestDelivery = 12, //Квитанция-уведомление о получении заявки на регистрацию
        RegistrationRequestReject = 13, //Квитанция-уведомление об отклонении заявки на регистрацию
        RegistrationRequestAccept = 14, //Квитанция-уведомление о регистрации

        FM2Receipt = 21, //Квитанция-уведомление о получении уведомляющего сообщения о подозрительной операции
        ClientOperationsResponseReceipt = 25, //Квитанция о приеме КФМ ответа по операциям 

        TicketControl = 41,
        TicketOzERA = 42,
        TicketOzERAAnswer = 43,
        TicketOzERAError = 44,
        CounterReportError = 45,
        CounterReportRequestError = 46,
        CounterReportAnswerError = 47
    }
}
