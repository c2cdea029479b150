/*
 * An MVVM Light view model for an identity document. Every setter goes through Set, which raises a
 * change notification only when the value actually changes. Assigning a new DocumentNameID also
 * refreshes the read-only DocumentName from the directory cache passed to the constructor.
 */
using System;
using GalaSoft.MvvmLight;
using DALDATIX.Core.Common.BL.Interfaces;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.PL.Utils;

namespace DALDATIX.Core.PL.ViewModels
{
    public class IdentityDocumentViewModel : ViewModelBase, IIdentityDocument
    {
        private readonly FM1DirectriesValuesCache _dirValues;

        public IdentityDocumentViewModel(FM1DirectriesValuesCache dirValues)
        {
            _dirValues = dirValues;
        }
        private DateTime? _date;
        public DateTime? Date
        {
            get { return _date; }
            set { Set<DateTime?> (() => this.Date, ref _date, value); }
        }
        private long _documentNameID;
        public long DocumentNameID
        {
            get { return _documentNameID; }
            set
            {
                // Set returns true only on a real change, so assigning the same ID again skips the
                // lookup. Because the backing field starts at 0, assigning 0 first leaves
                // DocumentName null rather than "".
                if (Set<long> (() => this.DocumentNameID, ref _documentNameID, value))
                {
                    if (value != 0) 
                    { 
                        this.DocumentName = _dirValues.GetDirectoryValue(DirectoryDataCode.IdentityDocument , value); 
                    }
                    else { this.DocumentName = ""; }
                }
            }
        }
        private string _documentNameName;
        public string DocumentName 
        {
            get { return _documentNameName; }
            // The setter is private, so DocumentName changes only through the DocumentNameID
            // setter.
            private set { Set<string>(() => this.DocumentName, ref _documentNameName, value); }
        }
        private string _issuedBy;
        public string IssuedBy
        {
            get { return _issuedBy; }
            set { Set<string>(() => this.IssuedBy, ref _issuedBy, value); }
        }
        private string _number;
        public string Number
        {
            get { return _number; }
            set { Set<string>(() => this.Number, ref _number, value); }
        }
        private string _series;
        public string Series
        {
            get { return _series; }
            set { Set<string>(() => this.Series, ref _series, value); }
        }
    }
}
