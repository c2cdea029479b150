using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Exceptions.Enums;

namespace DALDATIX.DataManager.Common.Enums
{
    /// <summary>
    /// Closed and Active map to flag values 0 and 1. All is a filter value with no stored flag.
    /// </summary>
    public enum ContactType
    {
        Closed = 0,//Prizn_Delete=0 (Прекращенные связи)
        Active,//Prizn_Delete=1 (Действуюшие сязи/Не разорванные)
        All  //Показать все контакты
    }
}
