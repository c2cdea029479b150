/*
 * Contract that turns error codes, given as ErrorCode values or raw longs, into Error
 * descriptions, and that saves a document's bytes under a file name together with an error text
 * and a transport type.
 */
using System.Collections.Generic;
using DALDATIX.Core.Common.BL.Models;

namespace DALDATIX.Core.Common.DAL
{
    public interface IErrorHandlerService
    {
        List<Error> GetErrorsDescription(IEnumerable<ErrorCode> errors);

        List<Error> GetErrorsDescription(params ErrorCode[] errors);

        Error GetErrorDescription(ErrorCode error);

		List<Error> GetErrorsDescription(IEnumerable<long> errors);

        List<Error> GetErrorsDescription(params long[] errors);

        void SaveMessageToErrorFolder(byte[] document, string filename, string errorMessage, TransportType transportType);
    }
}
