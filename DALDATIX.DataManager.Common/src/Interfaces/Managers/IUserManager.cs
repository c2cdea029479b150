using System.Collections.Generic;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    /// <summary>
    /// Интерфейс доступа к данным о пользователях
    /// </summary>
    public interface IUserManager
    {
        /// <summary>
        /// Получение объекта пользователь по системному имени(логину)
        /// </summary>
        /// <param name="login">Логин(доменный или КФМ)</param>
        /// <returns></returns>
        IUser GetUserByLogin(string login);

        /// <summary>
        /// Получение объекта пользователя 
        /// </summary>
        /// <param name="id">Код идентификатора пользователя</param>
        /// <returns></returns>
        IUser Get(long id);

        /// <summary>
        /// Получение объекта пользователя
        /// </summary>
        /// <param name="user">Короткий объект пользователя</param>
        /// <returns></returns>
        IUser Get(IShortUser user);

        /// <summary>
        /// Получение коллекции коротких объектов пользователей
        /// </summary>
        /// <returns></returns>
        List<IShortUser> GetAll();

        /// <summary>
        /// Получение коллекции коротких объектов пользователей
        /// </summary>
        /// <param name="type">Тип энумератора выборки пользователей(пользователи системы, кандидаты)</param>
        /// <returns></returns>
        List<IShortUser> GetAll(UserListType type);

        /// <summary>
        /// Обновление объекта пользователя
        /// </summary>
        /// <param name="user">Объект пользователя</param>
        void Update(IUser user);

        /// <summary>
        /// Удаление объекта пользователя
        /// </summary>
        /// <param name="user">Короткий объект пользователя</param>
        void Delete(IShortUser user);

        /// <summary>
        /// Увольнение объекта пользователя
        /// </summary>
        /// <param name="user">Короткий объект пользователя</param>
        void Dismiss(IShortUser user);

        /// <summary>
        /// Сохранение объекта пользователя
        /// </summary>
        /// <param name="user">Объект пользователя</param>
        void Save(IUser user);

        /// <summary>
        /// Установка нового пароля пользователя
        /// </summary>
        /// <param name="user">Короткий объект пользователя</param>
        /// <param name="password">Пароль пользователя</param>
        void SetPassword(IShortUser user, string password);

        /// <summary>
        /// Создание объекта пользователь
        /// </summary>
        /// <returns></returns>
        IUser CreateUser();
    }
}
