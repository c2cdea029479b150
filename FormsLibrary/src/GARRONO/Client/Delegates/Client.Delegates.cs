using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace GARRONO.Client.Delegates
{
    /// <summary>
    /// Asks for the archive report with the given ID.
    /// </summary>
    public delegate void GetArchiveReport(int id);
    /// <summary>
    /// Returns the SWIFT entry for the bank code.
    /// </summary>
    public delegate IBankSwift BankSwiftGetter(string findeDataBankCode);
    /// <summary>
    /// Returns every SWIFT entry.
    /// </summary>
    public delegate List<IBankSwift> BankSwiftListGetter();
    /// <summary>
    /// velvazoCode may be null; returns the controls to validate.
    /// </summary>
    public delegate List<IFormControl> ControlValidationItemGetter(int? velvazoCode);

}
