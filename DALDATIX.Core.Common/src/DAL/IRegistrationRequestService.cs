using System;
using System.Xml.Linq;
using DALDATIX.Core.Common.BL.Models;

namespace DALDATIX.Core.Common.DAL
{
	/// <summary>Механизм взаимодействия с бд за загрузку и сохранение документов приема/выгрузки заявок 4005</summary>
    public interface IRegistrationRequestService
    {
        /// <summary>Получить объект</summary>
        RegistrationRequest GetRequest(long registrationRequestID);

		/// <summary>Создавать из собственного паспорта</summary>
		RegistrationRequest CreateRequestFromPassport();

        /// <summary>Получить xml</summary>
        XDocument GetXML(RegistrationRequest registrationRequest);

        /// <param name="registrationRequest">Заявка</param>
        bool IsRegistered(RegistrationRequest registrationRequest);

        /// <summary>Заполняет базу данных</summary>
        RegistrationRequest SaveInStructuralForm(TransportMessage transportMessage, VerificationResult result);

        /// <summary>
        /// Keyed by file name, unlike MessageExists, which takes a document Guid.
        /// </summary>
        void CleanupImportMessage(string fileName);

        bool MessageExists(Guid documentID);
    }
}
