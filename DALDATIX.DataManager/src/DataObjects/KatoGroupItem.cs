/*
 * Mutable holder for one grouped KATO entry, implementing IKatoGroupItem; each property only reads
 * and writes its own private backing field, with no checks. The two constructors fill different
 * subsets. The eight-argument one sets both IDs, both names, type, Sato code, status and position,
 * and leaves Path null. The five-argument one sets type, Russian name, Sato code, child ID and
 * Path, and leaves ParentID, ChildNameKK, Status and ParentPosition null. Which fields hold values
 * therefore depends on the constructor used and on any later setter calls.
 */
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    public class KatoGroupItem : IKatoGroupItem
    {
        private int? childID;
        private int? parentID;
        private string childNameRU;
        private string childNameKK;
        private string typeLocation;
        private string sato;
        private int? status;
        /// <summary>
        /// Nullable like the other numeric fields, so null means "not set" rather than position
        /// zero.
        /// </summary>
        private int? parentPosition;

        /// <summary>
        /// Only the five-argument constructor or the Path setter assigns this. The eight-argument
        /// constructor leaves it null.
        /// </summary>
        private string path;

        /// <summary>
        /// Leaves every field at its default, which is null for the strings and the nullable
        /// numbers.
        /// </summary>
        public KatoGroupItem() { }

        public KatoGroupItem(int? childID, int? parentID, string childNameRU, string childNameKK, string typeLocation, string sato, int? status, int? parentPosition)
        {
            this.childID = childID;
            this.parentID = parentID;
            this.childNameRU = childNameRU;
            this.childNameKK = childNameKK;
            this.typeLocation = typeLocation;
            this.sato = sato;
            this.status = status;
            this.parentPosition = parentPosition;
        }

        public KatoGroupItem(string typeLocation, string childNameRU, string sato, int? childID, string path)
        {
            this.typeLocation = typeLocation;
            this.childNameRU = childNameRU;
            this.sato = sato;
            this.childID = childID;
            this.path = path;
        }

        /// <summary>
        /// Идентификатор/код САТО
        /// </summary>
        public int? ChildID
        {
            get { return childID; }
            set { childID = value; }
        }

        /// <summary>
        /// Идентификатор/код родительской группы
        /// </summary>
        public int? ParentID
        {
            get { return parentID; }
            set { parentID = value; }
        }

        /// <summary>
        /// Описание на русском
        /// </summary>
        public string ChildNameRU
        {
            get { return childNameRU; }
            set { childNameRU = value; }
        }

        /// <summary>
        /// Описание на казахском
        /// </summary>
        public string ChildNameKK
        {
            get { return childNameKK; }
            set { childNameKK = value; }
        }

        /// <summary>
        /// Тип САТО: "Г"-город; "С"-cело; "А"-округ и др.
        /// </summary>
        public string TypeLocation
        {
            get { return typeLocation; }
            set { typeLocation = value; }
        }

        /// <summary>
        /// Код САТО
        /// </summary>
        public string Sato
        {
            get { return sato; }
            set { sato = value; }
        }

        /// <summary>
        /// Статус группы активности: 1-активный; 0-деактивирован
        /// </summary>
        public int? Status
        {
            get { return status; }
            set { status = value; }
        }

        /// <summary>
        /// Номер позиции в СПРАВОЧНИКЕ (найденный по SelectionKATO)
        /// </summary>
        public int? ParentPosition
        {
            get { return parentPosition; }
            set { parentPosition = value; }
        }

        /// <summary>
        /// Путь (объединенная строка, формируемая с помощью GetPathByKatoRegionItem)
        /// </summary>
        public string Path
        {
            get { return path; }
            set { path = value; }
        }
    }
}
