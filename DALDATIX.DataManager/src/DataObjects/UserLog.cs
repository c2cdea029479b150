using System;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    /// <summary>
    /// Log entry of a user action: who acted, from which host and IP, which procedure was called
    /// with which parameters, and in which module.
    /// </summary>
    internal class UserLog : IUserLog
    {
        //Код пользователя
        public string Login { get; set; }
        //Дата изменения
        public DateTime ChangeDate { get; set; }
        //Фамилия
        public string LastName { get; set; }
        //Имя
        public string FirstName { get; set; }
        //Должность пользователя
        public string JobStatus { get; set; }
        //Телефон
        public string Phone { get; set; }
        //IP-Адрес(Хоста:Порт) пользователя
        public string UserHost { get; set; }
        // IP-Адрес(Хоста), с которого подключился пользователь
        public string UserIp { get; set; }
        //Имя вызванной процедуры
        public string Proc { get; set; }
        //Carriage-return-separated значения параметров процедуры
        public string ProcParams { get; set; }
        //Название «АРМа», в котором происходит вызов процедуры
        public string ModuleName { get; set; }
        //Значение, введенное пользователем, т.е. наименование добавляемого/изменяемого объекта
        public string ActionValue { get; set; }
    }
}
