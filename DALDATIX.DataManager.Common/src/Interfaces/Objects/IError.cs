using DALDATIX.DataManager.Common.Enums;

namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
    /// <summary>
    /// Интерфейс объекта ошибка
    /// </summary>
    public interface IError
    {
        /// <summary>
        /// Код ошибки
        /// </summary>
        int Code { get; set; }

        /// <summary>
        /// Тип ошибки
        /// </summary>
        ErrorType ErrorType { get; set; }

        /// <summary>
        /// Текст описания ошибки
        /// </summary>
        string Text { get; set; }

        /// <summary>
        /// Подробное описание ошибки 
        /// </summary>
        string Description { get; set; }

    }
}
