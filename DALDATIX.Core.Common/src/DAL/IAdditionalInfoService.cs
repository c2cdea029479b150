using System;

namespace DALDATIX.Core.Common.DAL
{
    /// <summary>Механизм взаимодействия с бд за загрузку и сохранение документов для реализации формы 104</summary>
    public interface IAdditionalInfoService
    {
        /// <summary>
        /// Looks up by document Guid, the same key IRegistrationRequestService.MessageExists takes.
        /// </summary>
        bool MessageExists(Guid documentID);
    }
}
