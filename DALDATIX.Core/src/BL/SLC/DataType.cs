using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DALDATIX.Core.Common;
using DALDATIX.Core.Utils;

namespace DALDATIX.Core.BL.SLC
{
    /// <summary>
    /// Типы полей документа для верификации ДФЛ
    /// </summary>
    public enum DataType
    {
        /// <summary>
        /// Число
        /// <hint>Число</hint>
        /// <hintKz>Сан</hintKz>
        /// </summary>
        [LocalizedDescription("DataType.NUMBER")]
        NUMBER,

        /// <summary>
        /// Строка текста
        /// <hint>Строка текста</hint>
        /// <hintKz>Мәтін жолы</hintKz>
        /// </summary>
        [LocalizedDescription("DataType.TEXT")]
        TEXT,

        /// <summary>
        /// Справочник
        /// <hint>Справочник</hint>
        /// <hintKz>Анықтамалық</hintKz>
        /// </summary>
        [LocalizedDescription("DataType.DIRECTORY")]
        DIRECTORY,

        /// <summary>
        /// Да/Нет
        /// <hint>Да/Нет</hint>
        /// <hintKz>Ия/Жоқ</hintKz>
        /// </summary>
        [LocalizedDescription("DataType.BOOLEAN")]
        BOOLEAN,

        /// <summary>
        /// Дата
        /// <hint>Дата</hint>
        /// <hintKz>Күні</hintKz>
        /// </summary>
        [LocalizedDescription("DataType.DATE")]
        DATE,

        /// <summary>
        /// Справочник-КАТО
        /// <hint>Справочник-КАТО</hint>
        /// <hintKz>Анықтамалық-КАТО</hintKz>
        /// </summary>
        [LocalizedDescription("DataType.KATO_CITY")]
        KATO_CITY,

        /// <summary>
        /// Агрегация
        /// <hint>Агрегация</hint>
        /// <hintKz>Агрегация</hintKz>
        /// </summary>
        [LocalizedDescription("DataType.ANALYTICTYPE")]
        ANALYTICTYPE,

        /// <summary>
        /// Агрегация - не пустой
        /// <hint>Агрегация - не пустой</hint>
        /// <hintKz>Агрегация - не пустой</hintKz>
        /// </summary>
        [LocalizedDescription("DataType.V_NOTEMPTY")]
        V_NOTEMPTY = 0x10000 | BOOLEAN,

        /// <summary>
        /// Агрегация - количество
        /// <hint>Агрегация - количество</hint>
        /// <hintKz>Агрегация - количество</hintKz>
        /// </summary>
        [LocalizedDescription("DataType.V_COUNT")]
        V_COUNT = 0x10000 | NUMBER,

        /// <summary>
        /// Агрегация - числовое
        /// <hint>Агрегация - числовое</hint>
        /// <hintKz>Агрегация - числовое</hintKz>
        /// </summary>
        [LocalizedDescription("DataType.V_NUMBER")]
        V_NUMBER = 0x100000 | NUMBER,

        /// <summary>
        /// Маска скалярного типа составного типа
        /// </summary>
        NumValues = 0xFFFF
    }

    /// <summary>
    /// Методы-расширения для типов полей документа для верификации ДФЛ
    /// </summary>
    public static class DataTypeUtils
    {
        /// <summary>
        /// Конвертирует тип данных в строку для вывода пользователю
        /// </summary>
        /// <param name="dataType">Тип данных</param>
        /// <param name="lang">Выбранный язык пользователя</param>
        /// <returns>Строка для вывода пользователю</returns>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Выбрасывается если:<br/>
        /// - Встречен неизвестный тип данных<br/>
        /// - Встречен неизвестный язык
        /// </exception>
        /// <exception cref="ArgumentException">
        /// Выбрасывается если не найден атрибут LocalizedDescriptionAttribute для заданного типа данных
        /// </exception>
        public static string GetDescription(this DataType dataType, Language lang)
        {
            // A value outside the declared members gives no member and ends in
            // ArgumentOutOfRangeException.
            var info = typeof(DataType).GetMember(dataType.ToString()).FirstOrDefault();
            if (info == null)
                throw new ArgumentOutOfRangeException("dataType");
            // The text comes from the LocalizedDescriptionAttribute lookup, not from the hint tags
            // in the XML comments.
            var attr = LocalizedDescriptionAttribute.GetAttribute(info);
            if (attr == null)
                throw new ArgumentException(string.Format("Не найден аттрибут LocalizedDescriptionAttribute для '{0}'", dataType));

            switch (lang)
            {
                case Language.Russian:
                    return attr.Description;
                case Language.Kazakh:
                    return attr.DescriptionKz;
                default:
                    throw new ArgumentOutOfRangeException("lang");
            }
        }

        /// <summary>
        /// Возвращает форматы данных для заданного типа данных
        /// </summary>
        /// <param name="dataType">Тип данных</param>
        /// <returns>Форматы данных</returns>
        public static List<DataFormat?> GetDataFormats(this DataType dataType)
        {
            switch (dataType)
            {
                case DataType.NUMBER:
                    // A null entry means the field may have no specific format.
                    return new List<DataFormat?> { null, DataFormat.INTEGER, DataFormat.MONEY };
                case DataType.TEXT:
                    return new List<DataFormat?> { null, DataFormat.EMAIL, DataFormat.UI, DataFormat.GUID, DataFormat.PERSON_NAME, DataFormat.PHONE, DataFormat.DIGITS, DataFormat.IIN, DataFormat.BIN, DataFormat.RNN, DataFormat.BIK };
                case DataType.DIRECTORY:
                    return new List<DataFormat?> { null };
                case DataType.BOOLEAN:
                    return new List<DataFormat?> { null };
                case DataType.DATE:
                    // DATE has no null entry, so a date field always needs DATE or DATETIME.
                    return new List<DataFormat?> { DataFormat.DATE, DataFormat.DATETIME };
                case DataType.KATO_CITY:
                    return new List<DataFormat?> { null };
                case DataType.ANALYTICTYPE:
                    return new List<DataFormat?> { null };
                // The V_* aggregation types have no formats here and throw, although GetRuleTypes
                // does accept them.
                default:
                    throw new ArgumentOutOfRangeException("dataType");
            }
        }

        /// <summary>
        /// Возвращает типы верификаторов для поля заданного типа
        /// </summary>
        /// <param name="dataType">Тип данных</param>
        /// <returns>Типы верификаторов</returns>
        public static List<RuleType> GetRuleTypes(this DataType dataType)
        {
            switch (dataType)
            {
                case DataType.NUMBER:
                    // NumericValueRule is offered only for NUMBER fields.
                    return new List<RuleType>
                        {
                            RuleType.RequirementRule,
                            RuleType.NumericValueRule,
                            RuleType.DataFormatRule,
                            RuleType.CompareValueRule,
                            RuleType.AssignValueRule 
                        };
                case DataType.TEXT:
                    return new List<RuleType>{ RuleType.RequirementRule, RuleType.DataFormatRule };
                case DataType.DIRECTORY:
                    return new List<RuleType>{ RuleType.RequirementRule, RuleType.DirectoryValueRule };
                case DataType.BOOLEAN:
                    return new List<RuleType>{ RuleType.RequirementRule, RuleType.BooleanValueRule, RuleType.CompareValueRule, RuleType.AssignValueRule };
                case DataType.DATE:
                    return new List<RuleType>{ RuleType.RequirementRule, RuleType.DataFormatRule, RuleType.CompareValueRule, RuleType.AssignValueRule };
                case DataType.KATO_CITY:
                    return new List<RuleType>{ RuleType.RequirementRule, RuleType.DirectoryValueRule};
                case DataType.ANALYTICTYPE:
                    return new List<RuleType>{ RuleType.RequirementRule};
                case DataType.V_NOTEMPTY:
                    return new List<RuleType>{ RuleType.RequirementRule};
                case DataType.V_COUNT:
                    return new List<RuleType>{ RuleType.RequirementRule};
                case DataType.V_NUMBER:
                    return new List<RuleType>{ RuleType.RequirementRule};
                default:
                    throw new ArgumentOutOfRangeException("dataType");
            }
        }
    }
}
