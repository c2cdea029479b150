/*
 * Holds three bindable values, FM1Number, OperationDate and OperationNumber, as an edit part of
 * the FM1 form. Each setter goes through ViewModelBase.Set, so bound views are notified when a
 * value changes. Error lookup, index and the shared dictionaries all come from the base part. An
 * empty parent view-model name is passed, so GetVMPropertyName returns names with a leading dot,
 * such as ".FM1Number".
 */
using DALDATIX.Core.PL.Utils;
using DALDATIX.Core.PL.ViewModels;
using GalaSoft.MvvmLight;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Windows;

namespace DALDATIX.Core.BL.Models
{
    public class FM1ReferenceModel : FM1EditPartViewModel
    {
        /// <summary>
        /// Passes nulls and index 0 to the base, so an instance built this way has none of the
        /// shared dictionaries or caches.
        /// </summary>
        internal FM1ReferenceModel() : base(null, "", 0, null, null, null, null, null, null, false)
        {
        }

        /// <summary>
        /// Forwards every argument to the base. A non-negative index gives full names such as
        /// "Refs[1].FM1Number"; a negative index drops the brackets.
        /// </summary>
        internal FM1ReferenceModel(string fullCollectionPropertyName, int index, FM1DirectriesValuesCache dirValues,
            FM1EditViewModel.DirectoryValues codes, ObservableDictionary<string, Visibility> required, ObservableDictionary<string, Visibility> visible,
            ObservableDictionary<string, int> maxLength, Dictionary<string, string> errors, bool isEditable)
            : base(fullCollectionPropertyName, "", index, dirValues, codes, required, visible, maxLength, errors, isEditable)
        {
        }

        private string _fm1Number;
        public string FM1Number
        {
            get { return _fm1Number; }
            set { Set(() => FM1Number, ref _fm1Number, value); }
        }

        private DateTime? _operationDate;
        public DateTime? OperationDate
        {
            get { return _operationDate; }
            set { Set(() => OperationDate, ref _operationDate, value); }
        }

        private string _operationNumber;
        public string OperationNumber
        {
            get { return _operationNumber; }
            set { Set(() => OperationNumber, ref _operationNumber, value); }
        }
    }
}
