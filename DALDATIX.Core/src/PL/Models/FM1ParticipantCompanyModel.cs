/*
 * Describes the company side of a participant: the legal form code with its directory text, the
 * name, and a flag for an undetermined name. As an edit part, it passes the collection property
 * name, view-model property name, index, length limits, error map and editable flag straight to
 * FM1EditPartViewModel.
 */
using System.Collections.Generic;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.PL.Utils;
using DALDATIX.Core.PL.ViewModels;
using System.Windows;


namespace DALDATIX.Core.PL.Models
{
    public class FM1ParticipantCompanyModel : FM1EditPartViewModel
    {
        /// <summary>
        /// FM1ParticipantModel builds this with index -1 and the view-model name "Company". It
        /// relays the change events after translating their names with GetVMPropertyName.
        /// </summary>
        internal FM1ParticipantCompanyModel(string fullCollectionPropertyName, string vmPropertyName, int index,
            FM1DirectriesValuesCache dirValues,
            FM1EditViewModel.DirectoryValues codes,
            ObservableDictionary<string, Visibility> required,
            ObservableDictionary<string, Visibility> visible,
            ObservableDictionary<string, int> maxLength,
            Dictionary<string, string> errors,
            bool isEditable) :
            base(fullCollectionPropertyName, vmPropertyName, index, dirValues, codes, required, visible, maxLength, errors, isEditable) { } 

        #region Организацинно-правовая форма организации

        /// <summary>
        /// Организациннно-правовая форма организации
        /// </summary>
        public string OrganizationOPF
        {
            get { return _organizationOPF; }
            // Unlike the text fields in the other models, this setter is public, so the text can
            // also be set without a code.
            set { Set("OrganizationOPF", ref _organizationOPF, value); }
        }

        private string _organizationOPF;

        private long _organizationOPFCode;

        /// <summary>
        /// Код организационно-правовой формы организации
        /// </summary>
        public long OrganizationOPFCode
        {
            get { return _organizationOPFCode; }
            set
            {
                // OrganizationOPF raises its own notification when it changes.
                // The OrganizationOPFCode change is announced as well.
                if (Set("OrganizationOPFCode", ref _organizationOPFCode, value))
                    OrganizationOPF = dirValues.GetDirectoryValue(DirectoryDataCode.OpfCode, value, value != 0);
            }
        }
        #endregion Организацинно-правовая форма организации

        #region Наименование

        private string _name;

        /// <summary>
        /// Наименование
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { Set("Name", ref _name, value); }
        }

        #endregion Наименование
        #region Наименование не определено

        /// <summary>
        /// The flag is only stored and announced; nothing in this class clears Name when it is set.
        /// </summary>
        private bool _isNotDetermined;

        /// <summary>
        /// Наименование не определено
        /// </summary>
        public bool IsNotDetermined
        {
            get { return _isNotDetermined; }
            set { Set("IsNotDetermined", ref _isNotDetermined, value); }
        }

        #endregion Наименование не определено
    }
}
