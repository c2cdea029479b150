namespace DALDATIX.Core.BL.SLC
{
    /// <summary>
    /// Значение поля документе
    /// </summary>
    public abstract class DocumentFieldValue
    {
        /// <summary>
        /// Field and Index are fixed once built; only subclasses can set Value.
        /// </summary>
        public DocumentFieldValue(DocumentField field, int index)
        {
            Field = field;
            Index = index;
        }

        /// <summary>
        /// Значение
        /// </summary>
        public string Value
        {
            get;
            protected set;
        }

        /// <summary>
        /// Поле документа
        /// </summary>
        public DocumentField Field
        {
            get;
            private set;
        }

        /// <summary>
        /// Индекс повторяющегося поля документа
        /// </summary>
        public int Index
        {
            // Tells the occurrences of one repeating field apart, since they share the same Field.
            get;
            private set;
        }

        /// <summary>
        /// Конвертирует значение поля в строку
        /// </summary>
        /// <param name="field">Поле</param>
        /// <returns>Значение</returns>
        public static implicit operator string(DocumentFieldValue field)
        {
            // Lets a null value become a null string, so it can be passed straight to string
            // checks.
            if (field != null)
                return field.Value;

            return null;
        }
    }
}
