/*
 * Holds one founder of a participant: the founder type, residence country and legal-form codes,
 * each paired with a read-only text that its setter fills from the directory cache, plus a company
 * name and a person's name. Instances are made by the participant model's AddFounder. It hands
 * over its own cache, code lists and required and visible dictionaries, so all founders of a
 * participant share them.
 */
using System.Windows;
using GalaSoft.MvvmLight;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.PL.Utils;
using DALDATIX.Core.PL.ViewModels;

namespace DALDATIX.Core.PL.Models
{
    public class FM1FounderModel : ViewModelBase
    {
        /// <summary>
        /// This cache is used only by the code setters, to turn a code into its display text.
        /// </summary>
        private readonly FM1DirectriesValuesCache dirValues;

        internal FM1FounderModel(FM1DirectriesValuesCache dirValues,
            FM1EditViewModel.DirectoryValues codes,
            ObservableDictionary<string, Visibility> required,
            ObservableDictionary<string, Visibility> visible)
        {
            this.dirValues = dirValues;

            Codes = codes;
            Required = required;
            Visible = visible;
        }

        #region Типы участников

        private string _founderType;

        public string FounderType
        {
            get { return _founderType; }
            // The setter is private, so the text changes only through FounderTypeCode and the pair
            // cannot drift apart.
            private set { Set("FounderType", ref _founderType, value); }
        }

        private long _founderTypeCode;

        public long FounderTypeCode
        {
            get { return _founderTypeCode; }
            set
            {
                // The lookup runs only when Set reports a real change, so setting the same code
                // again neither notifies nor repeats the lookup. Setting 0 still runs the lookup,
                // with false as the last argument.
                if (Set("FounderTypeCode", ref _founderTypeCode, value))
                    FounderType = dirValues.GetDirectoryValue(DirectoryDataCode.ParticipantType, value, value != 0);
            }
        }

        #endregion Типы участников

        #region Страна резиденства

        private string _residenceCountry;

        public string ResidenceCountry
        {
            get { return _residenceCountry; }
            private set { Set("ResidenceCountry", ref _residenceCountry, value); }
        }

        private long _residenceCountryCode;

        public long ResidenceCountryCode
        {
            get { return _residenceCountryCode; }
            set
            {
                // This follows the same code-to-text pattern as the founder type, against the
                // country directory.
                if (Set("ResidenceCountryCode", ref _residenceCountryCode, value))
                    ResidenceCountry = dirValues.GetDirectoryValue(DirectoryDataCode.Country, value, value != 0);
            }
        }

        #endregion Страна резиденства

        #region ОПФ

        private string _companyOPF;

        public string CompanyOPF
        {
            get { return _companyOPF; }
            private set { Set("CompanyOPF", ref _companyOPF, value); }
        }

        private long _companyOPFCode;

        public long CompanyOPFCode
        {
            get { return _companyOPFCode; }
            set
            {
                // The legal form text comes from the OpfCode directory, which the participant's
                // company also uses for its own legal form.
                if (Set("CompanyOPFCode", ref _companyOPFCode, value))
                    CompanyOPF = dirValues.GetDirectoryValue(DirectoryDataCode.OpfCode, value, value != 0);
            }
        }

        #endregion ОПФ

        #region Наименование (юридического лица)

        private string _companyName;

        public string CompanyName
        {
            get { return _companyName; }
            set { Set("CompanyName", ref _companyName, value); }
        }

        #endregion Наименование (юридического лица)

        #region Наименование (физического лица)

        /// <summary>
        /// The name object is created up front, so bindings to its parts have an object before any
        /// data is loaded. Replacing it through the setter raises a Name change.
        /// </summary>
        private FIOModel _name = new FIOModel();

        public FIOModel Name
        {
            get { return _name; }
            set { Set("Name", ref _name, value); }
        }

        #endregion Наименование (физического лица)

        /// <summary>
        /// Справочники клиентов.
        /// </summary>
        public FM1EditViewModel.DirectoryValues Codes { get; private set; }

        /// <summary>
        /// Словарь (тег формы 1, признак обязательности заполнения).
        /// </summary>
        public ObservableDictionary<string, Visibility> Required { get; private set; }

        /// <summary>
        /// Словарь (тег формы 1, отображается?).
        /// </summary>
        public ObservableDictionary<string, Visibility> Visible { get; private set; }
    }
}
