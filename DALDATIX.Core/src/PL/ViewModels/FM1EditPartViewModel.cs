/*
 * Base for one editable part of the FM1 form. It keeps the directory cache, codes, and the
 * required, visibility, max-length and error dictionaries handed in by its creator. Validation
 * errors are read through IDataErrorInfo. A short property name is turned into the full path that
 * the shared errors dictionary is keyed by, such as "Items[2].Name", so one dictionary can serve
 * every part of the form.
 */
using DALDATIX.Core.PL.Utils;
using GalaSoft.MvvmLight;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;

namespace DALDATIX.Core.PL.ViewModels
{
    public class FM1EditPartViewModel : ViewModelBase, IDataErrorInfo
    {
        /// <summary>
        /// The constructor replaces this initializer with the caller's dictionary. Errors added to
        /// that dictionary later show up in lookups.
        /// </summary>
        private readonly Dictionary<string, string> errors = new Dictionary<string, string>();
        protected readonly FM1DirectriesValuesCache dirValues;

        string fullCollectionPropertyName;
        string vmParentPropertyName;

        internal FM1EditPartViewModel(string fullCollectionPropertyName, string vmParentPropertyName, int index, FM1DirectriesValuesCache dirValues,
            FM1EditViewModel.DirectoryValues codes, ObservableDictionary<string, Visibility> required, ObservableDictionary<string, Visibility> visible,
            ObservableDictionary<string, int> maxLength, Dictionary<string, string> errors, bool isEditable)
        {
            this.fullCollectionPropertyName = fullCollectionPropertyName;
            this.vmParentPropertyName = vmParentPropertyName;
            this.Index = index;
            this.dirValues = dirValues;
            this.Codes = codes;
            this.Required = required;
            this.Visible = visible;
            this.MaxLength = maxLength;
            this.errors = errors;
            this.IsEditable = isEditable;
        }

        public int Index { get; protected set; }
        public FM1EditViewModel.DirectoryValues Codes { get; protected set; }
        public ObservableDictionary<string, Visibility> Required { get; protected set; }
        public ObservableDictionary<string, Visibility> Visible { get; protected set; }
        public ObservableDictionary<string, int> MaxLength { get; protected set; }
        public bool IsEditable { get; set; }

        #region IDataErrorInfo implementation

        /// <summary>
        /// No object-level error is reported; only per-property errors are.
        /// </summary>
        string IDataErrorInfo.Error
        {
            get { return null; }
        }

        string IDataErrorInfo.this[string columnName]
        {
            get
            {
                // Example: with collection name "Items" and Index 2, a query for "Name" looks up
                // "Items[2].Name". A missing key returns null, meaning no error.
                columnName = GetFullPropertyName(columnName);
                if (errors.ContainsKey(columnName))
                {
                    return errors[columnName];
                }
                return null;
            }
        }

        #endregion

        public string GetFullPropertyName(string propertyName)
        {
            // A negative index means the part is not a collection element, so the name uses plain
            // dot notation, such as "Items.Name".
            if (Index < 0)
            {
                return string.Format("{0}.{1}", fullCollectionPropertyName, propertyName);
            }
            else
            {
                return string.Format("{0}[{1}].{2}", fullCollectionPropertyName, Index, propertyName);
            }
        }

        public string GetVMPropertyName(string propertyName)
        {
            // Unlike full names, these never include the index.
            return string.Format("{0}.{1}", vmParentPropertyName, propertyName);
        }
    }
}
