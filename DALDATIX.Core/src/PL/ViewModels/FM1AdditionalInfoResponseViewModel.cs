/*
 * Presents an FM1 additional-info response message for display and printing. Construction reads
 * the model once. It copies the uppercase version GUID and document id, shows a response timestamp
 * taken from the message XML unless the version equals V1, and resolves the localized legal line
 * and form title for the current UI culture. SfmName, Responsible and Description read straight
 * through to the wrapped model. The lazily created Print command hands the content it is given to
 * the print engine, with a localized header fetched on the first print.
 */
using System;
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
    public class FM1AdditionalInfoResponseViewModel : BaseIdViewModel
    {
        #region Constants

        /// <summary>
        /// Version string, compared in uppercase D format, for which the response timestamp is
        /// hidden and never read.
        /// </summary>
        private const string V1 = "DC782CFD-A9C0-4BCA-98F9-96702270A90A";

        #endregion

        #region Fields

        private FM1AdditionalInfoResponse _model;
        private string _timeStamp;
        private string _printDescription;
        private ICommand _print;

        #endregion

        #region Constructors

        public FM1AdditionalInfoResponseViewModel(FM1AdditionalInfoResponse model)
        {
            _model = model;
            // ToString("D") gives lowercase hex, so uppercasing is what lets the comparison with
            // V1 below succeed.
            Version = _model.VersionGuid.ToString("D").ToUpper();
            DocumentId = ((Message)model).DocumentIdentifier;
            TimeStampVisibility = (Version.ToUpper() == V1) ? Visibility.Collapsed : Visibility.Visible;
            if (TimeStampVisibility == Visibility.Visible)
            {
                var element = _model.Xml.XPathSelectElement("//ResponseDateTime");
                // The // query returns the first ResponseDateTime element anywhere in the XML; if
                // it is absent, the null-conditional access sets TimeStamp to null.
                TimeStamp = element?.Value;
            }

            string val;
            var locTextExtension = new LocTextExtension(string.Format("{0}:Resources:{1}", Utility.GetShortAssemblyName(typeof(FM1AdditionalInfoResponseControl)), "FM1AdditionalInfoResponseControl.Legal1"));
            // Legal stays null if the resource has no value for the current UI culture.
            if (locTextExtension.ResolveLocalizedValue(out val, Thread.CurrentThread.CurrentUICulture))
            {
                // This legal text takes only two arguments, the FM1 number as 0 and the short-form
                // FM1 date as 1, with an empty string when no date is set.
                Legal = string.Format(val, _model.FM1Number, model.FM1Date.HasValue ? _model.FM1Date.Value.ToShortDateString() : "");
            }

            locTextExtension = new LocTextExtension(string.Format("{0}:Resources:{1}", Utility.GetShortAssemblyName(typeof(FM1AdditionalInfoResponseControl)), "FM1AdditionalInfoResponseControl.Title"));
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

        public string SfmName
        {
            get { return _model.SfmName; }
            private set
            {
                string propValue = null;
                if (Set(() => SfmName, ref propValue, value))
                {
                    _model.SfmName = propValue;
                }
            }
        }

        public string Responsible
        {
            get { return _model.Responsible; }
            private set
            {
                string propValue = null;
                if (Set(() => Responsible, ref propValue, value))
                {
                    _model.Responsible = propValue;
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
            // The header is resolved once and cached; storing an empty string on failure keeps the
            // null check from retrying the lookup on each print.
            if (_printDescription == null)
            {
                var loc = new LocTextExtension(string.Format("{0}:Resources:{1}", Utility.GetShortAssemblyName(typeof(FM1AdditionalInfoResponseControl)), "FM1AdditionalInfoResponseControl.Header"));
                if (!loc.ResolveLocalizedValue(out _printDescription, Thread.CurrentThread.CurrentUICulture))
                    _printDescription = string.Empty;
            }

            PrintEngine.PrintEngine.PrintDocument(content, _printDescription);
        }

        #endregion

        #region Commands

        /// <summary>
        /// Built on first access and kept, so repeated bindings share one command instance.
        /// </summary>
        public ICommand Print => _print ?? (_print = new RelayCommand<object>(DoPrint));

        #endregion

    }
}
