/*
 * Describes a user log query by login, action value and a date range whose bounds may each be
 * null. IsLoading starts false and Logs starts null. Both are writable, so the same instance can
 * carry results back.
 */
using System;
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public class UserLogsFormEventArgs : EventArgs
    {
        public UserLogsFormEventArgs(string userLogin, long actionValue, DateTime? dateStart, DateTime? dateEnd)
        {
            UserLogin = userLogin;
            ActionValue = actionValue;
            DateStart = dateStart;
            DateEnd = dateEnd;
            IsLoading = false;
        }

        public string UserLogin { get; private set; }

        public long ActionValue { get; private set; }

        public DateTime? DateStart { get; private set; }

        public DateTime? DateEnd { get; private set; }

        public bool IsLoading { get; set; }

        public List<IUserLog> Logs { get; set; }
    }
}
