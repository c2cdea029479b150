/*
 * Links an id and a path name to a control and its value, both typed object, plus a validation
 * string.
 */
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    public class FormControl : IFormControl
    {
        #region Implementation of IFormControl

        public int Id { get; set; }
        public object Control { get; set; }
        public object Value { get; set; }
        public string PathNameControl { get; set; }
        public string ValidationString { get; set; }

        #endregion
    }
}
