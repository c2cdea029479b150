using System;

namespace DALDATIX.DataManager.Common.Enums
{
    /// <summary>
    /// Тип сообщения
    /// </summary>
    /// <remarks>
    /// см. Dimension N03.
    /// Виды сообщений: 
    /// 1-Сообщение, 
    /// 2-Квитанция о доставке сообщения, 
    /// 3-Квитанция об отказе в регистрации сообщения, 
    /// 4-Запрос на получение дополнительной информации о сообщении, 
    /// 5-Ответ на запрос на получение дополнительной информации о сообщении,
    /// 6-Квитанция об отказе в обработке запроса на получение дополнительной информации о сообщении.
    /// </remarks>
    public enum MessageType
    {
        /// <summary >
        /// Сообщения
        /// </summary>
        Document = 1,
        /// <summary >
        /// Квитанция о доставке сообщения
        /// </summary>
        Quittance1 = 2,
        /// <summary >
        /// Квитанция об отказе в регистрации сообщения
        /// </summary>
        Quittance2 = 3,
        /// <summary >
        /// Запрос на получение дополнительной информации о сообщении
        /// </summary>
        RequestAdditionalDocumentInfo = 4,
        /// <summary >
        /// Ответ на запрос на получение дополнительной информации о сообщении
        /// </summary>
        UponRequestAdditionalDocumentInfo = 5,
        /// <summary >
        /// Квитанция об отказе в обработке запроса на получение дополнительной информации о сообщении
        /// </summary>
        Quittance3 = 6,
        /// <summary>
        /// Информационное сообщение
        /// </summary>
        UpdateInfo = 8,
        /// <summary>
        /// Запрос на получение данных
        /// </summary>
        UpdateRequest = 9,
        /// <summary>
        /// Ответ на запрос данных
        /// </summary>
        Update = 10,

        /// <summary>
        /// Заявка на регистрацию в СФМ
        /// </summary>
        Registration = 11,

        /// <summary>
        /// Квитанция о доставке
        /// </summary>
        RegistrationQuittanceDelivery = 12,

        /// <summary>
        /// Квитанция об отказе регистрации
        /// </summary>
        RegistrationQuittanceReject = 13,

        /// <summary>
        /// Квитанция о регистрации
        /// </summary>
        RegistratuinQuittanceAccept = 14,

        /// <summary>
        /// Отчет о сверке
        /// </summary>
        CheckReport = 15,

        /// <summary>
        /// Квитанция о доставке отчета о сверке
        /// </summary>
        CheckReportDelivery = 16,

        /// <summary>
        /// Результат сверки - данные не совпадают
        /// </summary>
        CheckReportNotEqual = 17,

        /// <summary>
        /// Результат сверки - данные совпадают
        /// </summary>
        CheckReportEqual = 18,

        /// <summary>
        /// Отчет о сверке
        /// </summary>
        CompareReport = 19,

        /// <summary>
        /// Комиссионная бумажная форма 2
        /// </summary>
        FM2 = 20,

        /// <summary>
        /// Квитанция о получении БФ2
        /// </summary>
        FM2Receipt = 21,


        /// <summary>
        /// Заявка на выгрузку операционных сообщений 
        /// </summary>
        ClientOperationsRequest = 22,

        /// <summary>
        /// Ответ на заявку на выгрузку операционных сообщений из СФМ
        /// </summary>
        ClientOperationsRequestReceipt = 23,

        /// <summary>
        /// Ответ на запрос на выгрузку сообщений об операциях из СФМ в ОФМ
        /// </summary>
        ClientOperationsResponse = 24,

        /// <summary>
        /// Квитанция о получении  операций клиенту 
        /// </summary>
        ClientOperationsResponseReceipt = 25,

        INBOX = 26,

        BadMessage = 27,

        FM1UR = 28,

        GARRONO_init_create = 29,

        GARRONO_monit_send = 30,

        NewUpdateModules = 31,

        NotApprovedRequestUpdateModulesCheckRequest = 32,

        SendingRequestUpdateModulesCheckRequest = 33,

        Ticket1eFM = 34,

        Concurs = 35,

        CounterReportRequest = 36,

        Notice = 37,

        OnLine = 38,

        Protocol = 39,

        Result = 40,

        /// <summary>
        /// Пустое сообщение
        /// </summary>
        Empty = 0


    }

    /// <summary>
    /// Роль для документа
    /// </summary>
    [Flags]
    public enum  ModuleRole
    {
        /// <summary>
        /// This is a flags enum. Values start at 2 and 1 is unused, so roles combine with | and are
        /// tested with &amp;. For example, Operator | Manager = 34.
        /// </summary>
        Unknown = 0,
        Operator = 2,
        Responsible = 4,
        AccountAdmin = 8,
        Analytic = 16,
        Manager = 32,
        ApplicationAdmin = 64,
        SecurityAdmin = 128,
        Administrator = 256,
        AdministratorWithoutUserPermission = 512,
        BiologicalReceiverInspector = 1024,
        CanCreate = 2048,
        CanSend = 4096,
        FormFill = 8192,
        OFMSupervisor = 16384,
        ProductionAccounting = 32768,
        Protocols = 65536,
        SFMEditor = 131072,
        SFMSuperVisor = 262144,
        StageInit = 524288,
        StagingExecutor = 1048576,
        Write = 2097152
    }
}
