using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    /// <summary>
    /// Интерфейс для менеджера работы с учредителями КФМ
    /// </summary>
    public interface IFounderManager
    {       
        /// <summary>
        /// Получить список учредителей
        /// </summary>
        /// <returns></returns>
        List<IFounder> GetFounderList(int? type);

        /// <summary>
        /// Получить список учредителей Центрального Банка
        /// </summary>
        /// <returns></returns>
        List<IFounder> GetVELVAZOFounderList(int? type, long? VelvazoId);

        /// <summary>
        /// Same as GetVELVAZOFounderList, but over a connection opened with the given server and
        /// credentials.
        /// </summary>
        List<IFounder> GetVELVAZOFounderListSetConnection(string serverNameToConnect, string userLogin, string userPassword, int? type, long? VelvazoId);

        /// <summary>
        /// Сохранить учредителя
        /// </summary>
        /// <param name="founder"></param>
        void SaveFounder(IFounder founder, bool isNew);
       
        /// <summary>
        /// Заблокировать учредителя
        /// </summary>
        /// <param name="founder"></param>
        void DeleteFounder(IFounder founder);
    }
}
