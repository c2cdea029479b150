/*
 * Holds one bank entry of the form: account, code, name and a bank country taken either from the
 * country directory or from the offshore directory, with the looked-up text kept in BankCountry.
 * The setters of BankCountryCode, BankOffshoreCode and IsOffshore keep the three consistent by
 * zeroing the other code. The chain of setters ends because Set reports no change for an equal
 * value.
 */
using System.Windows;
using GalaSoft.MvvmLight;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.PL.Utils;
using DALDATIX.Core.PL.ViewModels;

namespace DALDATIX.Core.PL.Models
{
    public class FM1BankModel : ViewModelBase
    {
        protected readonly FM1DirectriesValuesCache dirValues;

        internal FM1BankModel(FM1DirectriesValuesCache dirValues,
            FM1EditViewModel.DirectoryValues codes,
            ObservableDictionary<string, Visibility> required,
            ObservableDictionary<string, Visibility> visible)
        {
            this.dirValues = dirValues;
            Codes = codes;
            Required = required;
            Visible = visible;

            // The static default is shared by every instance and is looked up again in each
            // constructor only while it is still zero. Once it is non-zero, later changes to
            // DefaultBankCountryExtraCode are ignored.
            if (DefaultBankCountryCode == 0)
                DefaultBankCountryCode = dirValues.GetDirectoryCode(DirectoryDataCode.Country, DefaultBankCountryExtraCode);

            // Country comes first, then the offshore flag. With DefaultIsOffshore true, the flag's
            // setter zeroes the country just set, so the bank starts with no country. With false,
            // it zeroes the offshore code, which is already zero.
            BankCountryCode = DefaultBankCountryCode;
            IsOffshore = DefaultIsOffshore;
        }

        private string _bankAccount;

        public string BankAccount
        {
            get { return _bankAccount; }
            set { Set("BankAccount", ref _bankAccount, value); }
        }

        private string _bankCode;

        public string BankCode
        {
            get { return _bankCode; }
            set { Set("BankCode", ref _bankCode, value); }
        }

        private string _bankCountry;

        public string BankCountry
        {
            get { return _bankCountry; }
            private set { Set("BankCountry", ref _bankCountry, value); }
        }

        private long _bankCountryCode;

        public long BankCountryCode
        {
            get { return _bankCountryCode; }
            set
            {
                if (Set("BankCountryCode", ref _bankCountryCode, value))
                {
                    if (value != 0)
                    {
                        // The offshore code is zeroed before the lookup: if it was non-zero, its
                        // setter writes an empty BankCountry, which the next line then overwrites.
                        // For example, offshore 5 then country 7 leaves code 7, offshore 0 and the
                        // text of country 7.
                        BankOffshoreCode = 0;
                        BankCountry = dirValues.GetDirectoryValue(DirectoryDataCode.Country, value, value != 0);
                    }
                    else
                        BankCountry = "";
                }
            }
        }

        public static string DefaultBankCountryExtraCode;
        public static long DefaultBankCountryCode;

        private bool? _isOffshore;

        public bool? IsOffshore
        {
            get { return _isOffshore; }
            set
            {
                if (Set("IsOffshore", ref _isOffshore, value))
                {
                    if (value != null && value.Value)
                        BankCountryCode = 0;
                    else
                        BankOffshoreCode = 0;
                }
            }
        }
        public static bool DefaultIsOffshore;

        private long _bankOffshoreCode;

        public long BankOffshoreCode
        {
            get { return _bankOffshoreCode; }
            set
            {
                if (Set("BankOffshoreCode", ref _bankOffshoreCode, value))
                {
                    if (value != 0)
                    {
                        // This mirrors the country setter: the country code is zeroed first, which
                        // blanks BankCountry, and then the offshore text is written.
                        BankCountryCode = 0;
                        BankCountry = dirValues.GetDirectoryValue(DirectoryDataCode.Offshore, value, value != 0);
                    }
                    else
                        BankCountry = "";
                }
            }
        }

        private string _bankName;

        public string BankName
        {
            get { return _bankName; }
            set { Set("BankName", ref _bankName, value); }
        }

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
