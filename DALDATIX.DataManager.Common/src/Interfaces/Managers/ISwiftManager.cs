/*
 * Contract for looking up bank SWIFT records by a search code, either as a list or as one record.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    public interface ISwiftManager
    {
        List<IBankSwift> GetListOfSwiftCodes(string findeBankSwiftCode);
        IBankSwift GetSwiftCodeParams(string findeBankSwiftCode);
    }
}
