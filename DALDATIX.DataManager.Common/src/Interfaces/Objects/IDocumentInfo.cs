using System;
using DALDATIX.DataManager.Common.Enums;

namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
    /// <summary>
    /// Интерфейс описывает заголовочную информацию о документе
    /// </summary>
    public interface IDocumentInfo : IUpdateInfo
    {
        /// <summary>
        /// Устанавливает/возвращает идентификатор документа
        /// </summary>
        long ID { get; set; }

        /// <summary>
        /// Устанавливает/возвращает признак редактируемости
        /// </summary>
        bool IsEditable { get; set; }


        /// <summary>
        /// Устанавливает/возвращает дату и время регистрации/принятия документа в реестр (если был превышен срок в документах "Письмо по операции" и "Ответ на запрос" то присваивается обработанная дата)
        /// </summary>
        DateTime? PostedDate { get; set; }

        /// <summary>
        /// Устанавливает/возвращает код СФМ отправителя
        /// </summary>
        int? CodeSFM { get; set; }

        /// <summary>
        /// Устанавливает/возвращает код вида сообщения
        /// </summary>
        int? IDTypeOperation { get; set; }

        /// <summary>
        /// Устанавливает/возвращает код вида разновидности сообщения
        /// </summary>
        int? IDViewOperation { get; set; }

        /// <summary>
        /// Устанавливает/возвращает номер операции
        /// </summary>
        string OperationNumber { get; set; }
        #region Новые фильтры
        /// <summary>
        /// Устанавливает/возвращает код валюты
        /// </summary>
        int? CurrencyCode { get; set; }

        /// <summary>
        /// Устанавливает/возвращает наименование валюты
        /// </summary>
        string CurrencyName { get; set; }

        /// <summary>
        /// Устанавливает/возвращает сумму в иностранной валюте
        /// </summary>
        decimal? AmountCurrency { get; set; }

        /// <summary>
        /// Устанавливает/возвращает сумму в тенге
        /// </summary>
        decimal? AmountCurrencyTenge { get; set; }

        /// <summary>
        /// Устанавливает/возвращает наименование документа операции
        /// </summary>
        string DocOperationName { get; set; }

        /// <summary>
        /// Устанавливает/возвращает номер документа основания операции
        /// </summary>
        string DocOperationNumber { get; set; }
        #endregion
        
        /// <summary>
        /// Устанавливает/возвращает дату документа (документ создается на своей системе, а саму заявку редактируется)
        /// </summary>
        DateTime? CreatedDate { get; set; }

        /// <summary>
        /// Устанавливает/возвращает статус документа 
        /// </summary>
        int? Status { get; set; }

        /// <summary>
        /// Устанавливает/возвращает версию(GUID для hot-fix)
        /// </summary>
        Guid DocumentVersion { get; set; }

        /// <summary>
        /// Устанавливает/возвращает внешний идентификатор(GUID)
        /// </summary>
        string ExternalID { get; set; }

        /// <summary>
        /// Устанавливает/возвращает номер транспортного сообщения
        /// </summary>
        int? MessageType { get; set; }          //  _MESSAGE_TYPE_NO

        /// <summary>
        /// Устанавливает/возвращает стадию процесса работы с документом
        /// </summary>
        int? WorkStage { get; set; }

        /// <summary>
        /// Устанавливает/возвращает отправителя
        /// </summary>
        string Sender { get; set; }

        /// <summary>
        /// Устанавливает/возвращает получателя
        /// </summary>
        string Receiver { get; set; }

        /// <summary>
        /// Устанавливает/возвращает порядковый номер документа
        /// </summary>
        decimal? DocumentNumber { get; set; }

        /// <summary>
        /// Устанавливает/возвращает 
        /// </summary>
        int? ReportsType { get; set; }

        /// <summary>
        /// Устанавливает/возвращает 
        /// </summary>
        int? Messreason { get; set; }

        /// <summary>
        /// Устанавливает/возвращает 
        /// </summary>
        int? Suspicions { get; set; }

        /// <summary>
        /// Устанавливает/возвращает наименование СФМ отправителя
        /// </summary>
        string VelvazoName { get; set; }  

        /// <summary>
        /// Устанавливает/возвращает статус
        /// </summary>
        string StatusValue { get; set; }   

        /// <summary>
        /// Устанавливает/возвращает статус операции
        /// </summary>
        int? OperationStatus { get; set; }   

        /// <summary>
        /// Устанавливает/возвращает тип транспортного сообщения
        /// </summary>
        int? TransportType { get; set; }  

        /// <summary>
        /// Name of the EIAS receiver, stored as text.
        /// </summary>
        string RecieverEiasName { get; set; }

        /// <summary>
        /// Nullable code. IFilterOptions has a SourceType with the same type, which filters can
        /// match against.
        /// </summary>
        int? SourceType { get; set; }

        /// <summary>
        /// Operation date. It is nullable, so it may be absent.
        /// </summary>
        DateTime? OperationDate { get; set; }

        /// <summary>
        /// Nullable type code.
        /// </summary>
        int? OpfType { get; set; }

        /// <summary>
        /// Free-form text.
        /// </summary>
        string Statistics { get; set; }

        /// <summary>
        /// The period is held as a string, not as a date range, so any parsing is up to the caller.
        /// </summary>
        string Period { get; set; }
    }
}
