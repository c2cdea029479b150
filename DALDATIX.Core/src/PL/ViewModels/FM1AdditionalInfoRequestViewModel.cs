/*
 * Presents an FM1 additional-info request message for display and printing. The constructor does
 * all the reading once. It takes the version GUID and document id from the model, uses the version
 * to decide whether a request timestamp is shown, pulls that timestamp from the message XML, and
 * resolves the localized legal text and form title for the current UI culture. Issuer, Department
 * and Description read straight through to the model. The lazily built Print command sends a given
 * content object to the print engine under a localized header resolved on first use.
 */
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Xml.XPath;
using GalaSoft.MvvmLight.Command;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.PL.Views;
using DALDATIX.Core.PrintEngine;
using DALDATIX.Core.Utils;
using WPFLocalizeExtension.Extensions;

namespace DALDATIX.Core.PL.ViewModels
{
    public class FM1AdditionalInfoRequestViewModel : BaseIdViewModel
    {
        #region Constants

        /// <summary>
        /// Version string, in the uppercase D format built in the constructor, for which the
        /// timestamp is collapsed instead of read from the XML.
        /// </summary>
        private const string V1 = "EB5913D5-1A9C-4572-B075-0D3DB74D7FB8";

        #endregion

        #region Fields

        private FM1AdditionalInfoRequest _model;
        private string _timeStamp;
        private string _printDescription;
        private ICommand _print;

        #endregion
        #region Constructors

        public FM1AdditionalInfoRequestViewModel(FM1AdditionalInfoRequest model)
        {
            _model = model;
            // The D format yields lowercase hex, so it is uppercased to be comparable with the
            // uppercase V1 constant.
            Version = _model.VersionGuid.ToString("D").ToUpper();
            DocumentId = ((Message)model).DocumentIdentifier;
            TimeStampVisibility = (Version.ToUpper() == V1) ? Visibility.Collapsed : Visibility.Visible;
            if (TimeStampVisibility == Visibility.Visible)
            {
                // дата・врем¤ формировани¤ запроса
                var element = _model.Xml.XPathSelectElement("//RequestDateTime");
                // The // path finds the first RequestDateTime element anywhere in the message;
                // when there is none, TimeStamp is set to null.
                TimeStamp = element?.Value;
            }

            string val;
            var locTextExtension = new LocTextExtension(string.Format("{0}:Resources:{1}", Utility.GetShortAssemblyName(typeof(FM1AdditionalInfoRequestControl)), "FM1AdditionalInfoRequestControl.Legal"));
            // When the resource cannot be resolved for the current UI culture, Legal is left null
            // and no formatting happens.
            if (locTextExtension.ResolveLocalizedValue(out val, Thread.CurrentThread.CurrentUICulture))
            {
                // The resource text receives the operation number, FM1 number and short-form FM1
                // date as arguments 0 to 2; a missing date is passed as an empty string.
                Legal = string.Format(val, _model.OperationNumber, _model.FM1Number, model.FM1Date.HasValue ? _model.FM1Date.Value.ToShortDateString() : "");
            }

            locTextExtension = new LocTextExtension(string.Format("{0}:Resources:{1}", Utility.GetShortAssemblyName(typeof(FM1AdditionalInfoRequestControl)), "FM1AdditionalInfoRequestControl.Title"));
            if (locTextExtension.ResolveLocalizedValue(out val, Thread.CurrentThread.CurrentUICulture))
            {
                FormTitle = val;
            }
        }
        #endregion

        #region Properties

        public string Legal
        {
            get; private set;
        }

        public string Issuer
        {
            get { return _model.Issuer; }
            private set
            {
                string propValue = null;
                if (Set(() => Issuer, ref propValue, value))
                {
                    _model.Issuer = propValue;
                }
            }
        }

        public string Department
        {
            get { return _model.Department; }
            private set
            {
                string propValue = null;
                if (Set(() => Department, ref propValue, value))
                {
                    _model.Department = propValue;
                }
            }
        }

        public string TimeStamp
        {
            get
            {
                return _timeStamp;
            }
            private set { Set(() => TimeStamp, ref _timeStamp, value); }
        }

        public Visibility TimeStampVisibility { get; set; }


        public string Description
        {
            get { return _model.Description; }
            private set
            {
                string propValue = null;
                if (Set(() => Description, ref propValue, value))
                {
                    _model.Description = propValue;
                }
            }
        }

        public string ParentDocumentId => _model.ParentDocumentIdentifier;

        #endregion

        #region Commands functions

        private void DoPrint(object content)
        {
            // The header is looked up only on the first print; a failed lookup stores an empty
            // string, so later prints skip the lookup too.
            if (_printDescription == null)
            {
                var loc = new LocTextExtension(string.Format("{0}:Resources:{1}", Utility.GetShortAssemblyName(typeof(FM1AdditionalInfoRequestControl)), "FM1AdditionalInfoRequestControl.Header"));
                if (!loc.ResolveLocalizedValue(out _printDescription, Thread.CurrentThread.CurrentUICulture))
                    _printDescription = string.Empty;
            }

            PrintEngine.PrintEngine.PrintDocument(content, _printDescription);
        }

        #endregion

        #region Commands

        /// <summary>
        /// Created on first access and then reused, so every binding gets the same command
        /// instance.
        /// </summary>
        public ICommand Print => _print ?? (_print = new RelayCommand<object>(DoPrint));

        #endregion

    }
}
