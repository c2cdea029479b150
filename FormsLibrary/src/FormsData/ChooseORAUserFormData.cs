using System.Collections.Generic;

namespace FormsLibrary.FormsData
{
    /// <summary>
    /// Связка для Пользователей. Состоит из логина ОРА сервиса и логина в этой системе
    /// </summary>
    public class UserORAUserConnector
    {
        /// <summary>
        /// Pairs a login for the ORA service with the matching login in this system. Both values
        /// can be changed after construction.
        /// </summary>
        public string ORALogin { get; set; }
        public string Login { get; set; }

        public UserORAUserConnector(string oraLogin, string login)
        {
            ORALogin = oraLogin;
            Login = login;
        }
    }

    /// <summary>
    /// Основновные данные для формы ChooseORAUserForm
    /// </summary> 
    public class ChooseORAUserFormData
    {
        /// <summary>
        /// Null until the caller sets it; there is no default empty list.
        /// </summary>
        public List<UserORAUserConnector> Users { get; set; }
    }
}
