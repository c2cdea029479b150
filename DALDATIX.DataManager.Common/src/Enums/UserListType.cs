namespace DALDATIX.DataManager.Common.Enums
{
    /// <summary>
    /// Статус пользователя
    /// </summary>
    public enum UserListType
    {
        //Уволенный 
        Dismissed = -1, 
        //Заблокированный
        Blocked = 0,
        //Активный
        Active = 1,
        //Все 
        All = 2,
        GARRONO_EMPLOYEE = 3
    }

    /// <summary>
    /// The default value 0 is Allowed, not Assigned.
    /// </summary>
    public enum UserRoleStatus
    {
        // Текущая роль для пользователя
        // В Х2 такой записи нет, для новых пользователей в Х4 статус будет назначаться автоматически
        Assigned = 1, 

        // Не связанная с ролью
        // В Х2 так помечались текущие роли. В Х4 такая отметка помечает все доступные.
        Allowed = 0

    }
}
