namespace DALDATIX.Core.Common.BL.Models
{
    /// <summary>
    /// Backed by long, and every value is negative. IErrorHandlerService also takes these numbers
    /// as plain long, so changing one breaks the match with callers passing raw codes.
    /// </summary>
    public enum ErrorCode : long
    {
        /// <summary>
        /// Members are grouped by subject rather than sorted. A new member needs a number not used
        /// here, because the compiler does not reject duplicate values in an enum.
        /// </summary>
        UnknownSystemError = -1,                    //Произошла ошибка при обработке сообщения в системе
        InvalidXmlSchema = -2,                      //Документ не реструктурирован полностью по XSD
        InvalidFormat = -109,                       //Нарушена форма XML-документа
        SLCError = -900,                            //Ошибка приложения

        XMLParseError = -305,                       //XML файл содержит ошибку
        XMLRootError = -301,                        //Корневой тег импортируемого файла не является тегом 'ExportData'

        NoSenderNorRecevierNorSendDateTime = -315,  //Отсутствует InfoMessage.Sender и (или) InfoMessage.Receiver и (или) InfoMessage.SendDateTime
        MessageVersionObsolete = -349,              //Версия документа устарела

        MessageVersionNotSupported = -3100,         //Версия документа не поддерживается
        MessageVersionNotFound = -3103,             //Текущая версия документа не найдена
        UnknownMessageType = -304,                  //Неизвестный тип сообщения
        MessageIDNotFound = -3101,                  //Отсутствует MessageID
        SFMNotFound = -3102,                        //РФМ не найден
        SFMIsUnknown = -110,                        //Введен неизвестный код СФМ
        DuplicateMessage = -1003,                   //Дубликат документа
        DuplicateFM1Message = -1006,                //Сообщение о ФО с таким номером уже импортировалось
        DictionariesNotExist = -409,                //Не найдены необходимые для обработки справочники
        ValuesNotExist = -410,                      //Не найдены необходимые значения в справочниках
        CertificateExpired = -350,                  //Сертификат устарел
        CertificateIsCLRRevoked = -351,             //Сертификат входит в список отозванных
        CertificateIsOCSPRevoked = -352,            //Сертификат отозван (OCSP)
        CertificateOCSPStateIsUnkown = -353,        //Невозможно определить статус сертификата (OCSP)
        CertificateUnknown = -354,                  //Сертификат отсутствует или недействителен
        InvalidSignature = -355,                    //Неверная цифровая подпись
        ParentMessageNotFound = -1008,              //Не найден корневой документ для сертификата
        ParentMessageOfRequestNotFound = -1009,     //Не найден корневой документ для запроса
    }
}
