using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    /// <summary>
    /// Описывает элемент структуры "Ошибка".
    /// </summary>
    internal class Error : IError
    {
        #region IError Members

        /// <summary>
        /// Код ошибки.
        /// </summary>
        public int Code { get; set; }

        /// <summary>
        /// Тип ошибки.
        /// </summary>
        public ErrorType ErrorType { get; set; }

        /// <summary>
        /// Текст ошибки.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Описание ошибки.
        /// </summary>
        public string Description { get; set; }

        #endregion IError Members
    }
}
