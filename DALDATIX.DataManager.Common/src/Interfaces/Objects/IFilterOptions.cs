using System;
using DALDATIX.DataManager.Common.Enums;

namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
    /// <summary>
    /// Интерфейс для работы с объектом параметров фильтрации
    /// </summary>
    public interface IFilterOptions : ICloneable
    {
        /// <summary>
        /// Устанавливает/возвращает статус документа переводимого в список зарегистрированных документов
        /// </summary>
        DocumentStatus Status { get; set; }

        /// <summary>
        /// Устанавливает/возвращает начало периода дат получения ЕИАС ФП и ОУ
        /// </summary>
        DateTime? ReceiveDateBegin { get; set; }

        /// <summary>
        /// Устанавливает/возвращает окончание периода дат получения ЕИАС ФП и ОУ
        /// </summary>
        DateTime? ReceiveDateEnd { get; set; }

        /// <summary>
        /// Устанавливает/возвращает началао периода дат отправки io
        /// </summary>
        DateTime? SendDateBegin { get; set; }

        /// <summary>
        /// Устанавливает/возвращает окончание периода дат отправки io
        /// </summary>
        DateTime? SendDateEnd { get; set; }

        /// <summary>
        /// Устанавливает/возвращает начало периода номера документа
        /// </summary>
        decimal? NumberBegin { get; set; }

        /// <summary>
        /// Устанавливает/возвращает окончание периода номера документа
        /// </summary>
        decimal? NumberEnd { get; set; }

        /// <summary>
        /// Устанавливает/возвращает причину
        /// </summary>
        int? Reason { get; set; }

        /// <summary>
        /// Устанавливает/возвращает критерии подозрительности 
        /// </summary>
        int? SuspicionCriteria { get; set; }

        /// <summary>
        /// Устанавливает/возвращает статус операции
        /// </summary>
        int? OperationStatus { get; set; }
        /// <summary>
        ///  Устанавливает/возвращает  номер операции 
        /// </summary>
        string OperationNumber { get; set; }

        /// <summary>
        ///  Устанавливает Устанавливает/возвращает вид операции 
        /// </summary>
        int? IdTypeOperation { get; set; }

        /// <summary>
        ///  Устанавливает/возвращает  разновидность операции
        /// </summary>
        int? IdViewOperation { get; set; }

        /// <summary>
        /// Устанавливает/возвращает код валюты
        /// </summary>
        int? Currencycode { get; set; }

        /// <summary>
        /// Устанавливает/возвращает начальная сумма операции в иностранной валюте
        /// </summary>
        decimal? AmountCurrencyBegin { get; set; }

        /// <summary>
        /// Устанавливает/возвращает  конечная суммы операции в иностранной валюте
        /// </summary>
        decimal? AmountCurrencyEnd { get; set; }

        /// <summary>
        /// Устанавливает/возвращает начальная суммы операции в тенге
        /// </summary>
        decimal? AmountCurrencyTengeBegin { get; set; }

        /// <summary>
        /// Устанавливает/возвращает конечная сумма операции в тенге
        /// </summary>
        decimal? AmountCurrencyTengeEnd { get; set; }

        /// <summary>
        /// Устанавливает/возвращает признак текущей даты (для стадии мониторинга),
        /// для определения учитывать в фильтре дату получения ЕИАС ФП или считать Now()-ReceiveDayCount в окне регистрации
        /// </summary>
        bool IsReceiveDateNow { get; set; }
 
        /// <summary>
        /// Устанавливает/возвращает колличество дней (для стадии регистрации),
        /// для определения учитывать в фильтре дату получения ЕИАС ФП или считать Now()-ReceiveDayCount в окне регистрации
        /// </summary>
        int? ReceiveDayCount { get; set; }

        /// <summary>
        /// Filter by SFM name as text. IReportsManager.GetSfmNames supplies the names for this
        /// filter.
        /// </summary>
        string SfmName { get; set; }

        /// <summary>
        /// Устанавливает/возвращает код типа получения выгружаемого документа
        /// </summary>
        int? SfmType { get; set; }

        /// <summary>
        /// Устанавливает/возвращает название программы подготовки документа к выгрузке
        /// </summary>
        int? SourceType { get; set; }

        /// <summary>
        /// Устанавливает/возвращает  тип документа
        /// </summary>
        int? DocumentType { get; set; }

    }
}
