/*
 * Holds an integer Id and a Name for one result value option, implementing ISlkResultValues, with
 * no checks on either.
 */
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    /// <summary>
    /// Значение в поле "Результат"
    /// </summary>
    internal class SlkResultValues : ISlkResultValues
    {
        #region ISlkResultValues Members

        public int Id { get; set; }

        public string Name { get; set; }

        #endregion ISlkResultValues Members
    }
}
