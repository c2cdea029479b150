/*
 * Bindable person-name holder. First, last and middle name each raise a property-changed
 * notification through ViewModelBase.Set when their value changes.
 */
using GalaSoft.MvvmLight;

namespace DALDATIX.Core.PL.Models
{
    public class FIOModel : ViewModelBase
    {
        private string _firstName;
        public string FirstName
        {
            get { return _firstName; }
            set { Set(() => FirstName, ref _firstName, value); }
        }

        private string _lastName;
        public string LastName
        {
            get { return _lastName; }
            set { Set(() => LastName, ref _lastName, value); }
        }

        private string _middleName;
        public string MiddleName
        {
            get { return _middleName; }
            set { Set(() => MiddleName, ref _middleName, value); }
        }
    }
}
