/*
 * Directory entry with an ID, two names, a default flag and an active status, plus a sealed
 * subclass that serves as the "not specified" choice in a combobox. The constructors differ mainly
 * in how they set status. The four-argument form that takes isDefault forces StatusActive to 1,
 * and the five-argument form takes the status from the caller. The (id, name) form leaves status
 * null. Both the (id, name) form and the four-argument form that takes a status leave isDefault
 * false.
 */
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    /// <summary>
    /// Справочник
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("[{ID}]{Name} (StatusActive={StatusActive}, IsDefault={IsDefault}, RelationCode={RelationCode})")]
    public class StaticDirectoryItem : IStaticDirectoryItem
    {
        #region Private Fields

        private int? id;
        private string shortName;
        private string name;
        private bool isDefault;
        private int? status;

        #endregion Private Fields

        #region IStaticDirectoryItem Members

        /// <summary>
        /// Идентификатор справочника
        /// -1 - описание отсутвует
        /// </summary>
        public int? ID { get { return id; } set { id = value; } }

        /// <summary>
        /// Краткое наименование
        /// </summary>
        public string ShortName { get { return shortName; } set { shortName = value; } }

        /// <summary>
        /// Наименование
        /// </summary>
        public string Name { get { return name; } set { name = value; } }

        /// <summary>
        /// Признак того, что данный элемениту является значением по умолчанию
        /// </summary>
        public bool IsDefault { get { return isDefault; } set { isDefault = value; } }

        /// <summary>
        /// Статус активности (1-активный; 0-деактивирован)
        /// </summary>
        public int? StatusActive { get { return status; } set { status = value; } }

        #endregion IStaticDirectoryItem Members

        #region Default Constructors

        public StaticDirectoryItem()
        {
        }

        /// <summary>
        /// Sets only ID and Name. ShortName and StatusActive stay null, and IsDefault stays false.
        /// </summary>
        public StaticDirectoryItem(int? id, string name)
        {
            this.id = id;
            this.name = name;
        }

        public StaticDirectoryItem(int? id, string name, string shortName, bool isDefault)
        {
            this.id = id;
            this.name = name;
            this.shortName = shortName;
            this.isDefault = isDefault;
            // Written through the property, which sets the same status field. Any item built with
            // this overload reports StatusActive 1, whatever the caller passes.
            this.StatusActive = 1;
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public StaticDirectoryItem(int? id, string name, string shortName, bool isDefault, int? statusActive)
        {
            this.id = id;
            this.name = name;
            this.shortName = shortName;
            this.isDefault = isDefault;
            this.StatusActive = statusActive;
        }

        /// <summary>
        /// Конструктор (statusActive НЕ по умолчанию === 1)
        /// </summary>
        public StaticDirectoryItem(int? id, string name, string shortName, int? statusActive)
        {
            this.id = id;
            this.name = name;
            this.shortName = shortName;
            this.StatusActive = statusActive;
        }

        #endregion Default Constructors
    }

    /// <summary>
    /// Элемент справочника. Используется для добавления в Combobox.
    /// </summary>
    internal sealed class NullStaticDirectoryElementItem : StaticDirectoryItem
    {
        #region Constants

        /// <summary>
        /// Used as both Name and ShortName, so either display member shows the same placeholder
        /// text.
        /// </summary>
        private const string NullDirectoryName = "== Не указано ==";

        #endregion Constants

        public NullStaticDirectoryElementItem()
            : base()
        {
            // The base constructor already leaves ID null, and this assignment keeps it null.
            // IsDefault stays false and StatusActive stays null.
            this.ID = null;
            this.Name = NullStaticDirectoryElementItem.NullDirectoryName;
            this.ShortName = NullStaticDirectoryElementItem.NullDirectoryName;
        }
    }
}
