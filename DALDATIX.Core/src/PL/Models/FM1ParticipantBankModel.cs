/*
 * Extends the bank entry with a city, a money transfer service code and its text, and a list of
 * correspondent banks. Each correspondent bank is a plain bank entry that shares this bank's
 * cache, code lists and dictionaries.
 */
using System.Collections.ObjectModel;
using System.Windows;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.PL.Utils;
using DALDATIX.Core.PL.ViewModels;

namespace DALDATIX.Core.PL.Models
{
    public class FM1ParticipantBankModel : FM1BankModel
    {
        internal FM1ParticipantBankModel(FM1DirectriesValuesCache dirValues,
            FM1EditViewModel.DirectoryValues codes,
            ObservableDictionary<string, Visibility> required,
            ObservableDictionary<string, Visibility> visible)
            : base(dirValues, codes, required, visible)
        {

        }

        #region Город Банка

        private string _bankCity;

        public string BankCity
        {
            get { return _bankCity; }
            set { Set("BankCity", ref _bankCity, value); }
        }

        #endregion Город Банка

        #region Сервис денежных переводов

        private string _moneyTransferService;

        public string MoneyTransferService
        {
            get { return _moneyTransferService; }
            // This text is filled only from MoneyTransferServiceCode, through the
            // MoneyTransferService directory.
            private set { Set("MoneyTransferService", ref _moneyTransferService, value); }
        }

        private long _moneyTransferServiceCode;

        public long MoneyTransferServiceCode
        {
            get { return _moneyTransferServiceCode; }
            set
            {
                if (Set("MoneyTransferServiceCode", ref _moneyTransferServiceCode, value))
                    MoneyTransferService = dirValues.GetDirectoryValue(DirectoryDataCode.MoneyTransferService, value, value != 0);
            }
        }

        #endregion Сервис денежных переводов


        private const string CorrespondentBanksPropertyName = "CorrespondentBanks";
        private ObservableCollection<FM1BankModel> _correspondentBanks = new ObservableCollection<FM1BankModel>();

        public ObservableCollection<FM1BankModel> CorrespondentBanks
        {
            get { return _correspondentBanks; }
            // This setter raises no notification, so callers announce list changes themselves, as
            // AddCorrespondentBank does.
            private set
            {
                if (_correspondentBanks != value)
                    _correspondentBanks = value;
            }
        }

        public FM1BankModel AddCorrespondentBank()
        {
            // The field starts as an empty collection, so the list is replaced only when it is
            // null.
            CorrespondentBanks = CorrespondentBanks ?? new ObservableCollection<FM1BankModel>();
            // The base constructor applies the static default country and offshore flag, so each
            // new correspondent bank starts from the same defaults.
            var bank = new FM1BankModel(dirValues, Codes, Required, Visible);
            CorrespondentBanks.Add(bank);
            // Besides the collection's own change event, a CorrespondentBanks property change is
            // raised for bindings that watch the property itself.
            RaisePropertyChanged(CorrespondentBanksPropertyName);
            return bank;
        }
    }
}
