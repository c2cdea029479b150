/*
 * Data holder for a bank SWIFT entry: an integer ID, a description, a name, a town name, and a
 * country id that may be null.
 */
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    internal class BankSwift : IBankSwift
    {
        #region Implementation of IBankSwift

        public int ID { get; set; }
        public string Description { get; set; }
        public string Name { get; set; }
        public int? IdCountry { get; set; }
        public string TownName { get; set; }

        #endregion
    }
}
