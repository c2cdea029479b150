using System;
using DALDATIX.Core.Common;

namespace DALDATIX.Core.BL.SLC
{
    /// <summary>
    /// Поле верифицируемого документа
    /// </summary>
    public class DocumentField : IEquatable<DocumentField>
    {
        /// <summary>
        /// Код поля
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// Версия сообщения
        /// </summary>
        public Guid MessageVersionCode { get; set; }

        /// <summary>
        /// Имя (на русском)
        /// <hint>Имя (на русском)</hint>
        /// <hintKz>Имя (на русском)</hintKz>
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Имя (на казахском)
        /// <hint>Имя (на казахском)</hint>
        /// <hintKz>Имя (на казахском)</hintKz>
        /// </summary>
        public string NameKz { get; set; }

        /// <summary>
        /// Значение по умолчанию
        /// <hint>Значение по умолчанию</hint>
        /// <hintKz>Значение по умолчанию</hintKz>
        /// </summary>
        public string DefaultValue { get; set; }

        /// <summary>
        /// XPath
        /// <hint>XPath</hint>
        /// <hintKz>XPath</hintKz>
        /// </summary>
        public string XPath { get; set; }

        /// <summary>
        /// В контексте какого поля документа интерпретируется XPath
        /// <hint>В контексте какого поля документа интерпретируется XPath</hint>
        /// <hintKz>В контексте какого поля документа интерпретируется XPath</hintKz>
        /// </summary>
        public DocumentField Context { get; set; }

        /// <summary>
        /// Тип данных
        /// <hint>Тип данных</hint>
        /// <hintKz>Тип данных</hintKz>
        /// </summary>
        public DataType DataType { get; set; }

        /// <summary>
        /// Приоритет
        /// <hint>Приоритет</hint>
        /// <hintKz>Приоритет</hintKz>
        /// </summary>
        public long Priority { get; set; }

        /// <summary>
        /// Код значения (справочник)
        /// </summary>
        public long? DataCode { get; set; }

        /// <summary>
        /// Использовать расширенный справочник
        /// </summary>
        public bool XUseExtraCode { get; set; }

        #region Implementation of IEquatable<DocumentField>

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <returns>
        /// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
        /// </returns>
        /// <param name="other">An object to compare with this object.</param>
        public bool Equals(DocumentField other)
        {
            if (ReferenceEquals(other, null))
                return false;

            // Two fields are equal when both ID and MessageVersionCode match; the other properties
            // are ignored.
            return ID == other.ID && MessageVersionCode == other.MessageVersionCode;
        }

        #endregion

        #region Overrides of Object

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <returns>
        /// true if the specified object  is equal to the current object; otherwise, false.
        /// </returns>
        /// <param name="other">The object to compare with the current object. </param><filterpriority>2</filterpriority>
        public override bool Equals(object other)
        {
            if (ReferenceEquals(other, null))
                return false;

            if (ReferenceEquals(other, this))
                return true;

            return Equals(other as DocumentField);
        }

        /// <summary>
        /// Serves as a hash function for a particular type. 
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override int GetHashCode()
        {
            // Uses the same two members as Equals; throws NullReferenceException if ID is null.
            return ID.GetHashCode() ^ MessageVersionCode.GetHashCode();
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override string ToString()
        {
            return String.Format("{0} {1}({2})", DataType, ID, Name);
        }

        #endregion
    }
}
