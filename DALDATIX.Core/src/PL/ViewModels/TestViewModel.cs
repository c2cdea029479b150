/*
 * Holds a bindable text that changes either through a messenger message carrying
 * TestViewModelMessage or through the OK command, which sets it to Working. Outside design mode
 * the constructor subscribes to the messenger and Cleanup unsubscribes, so Cleanup must run before
 * the instance is dropped to stop message delivery.
 */
using System;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;

namespace DALDATIX.Core.PL.ViewModels
{
    using GalaSoft.MvvmLight.Messaging;
    using Views;

    public class TestViewModel : ViewModelBase
    {
        public class TestViewModelMessage
        {
            public string TextValue { get; set; }
        }

        public TestViewModel()
        {
            if (!IsInDesignMode)
            {
                MessengerInstance.Register<GenericMessage<TestViewModelMessage>>(this, m =>
                {
                    TextValue = m.Content.TextValue;
                });
            }
        }

        private string textValue = String.Empty;

        public string TextValue
        {
            get
            {
                return textValue;
            }

            set
            {
                // Set raises PropertyChanged only when the new value differs from the old one.
                Set(() => TextValue, ref textValue, value);
            }
        }

        private RelayCommand ok;

        public RelayCommand OK
        {
            get
            {
                return ok ?? (ok = new RelayCommand(() =>
                {
                    TextValue = "Working";
                }));
            }
        }

        public override void Cleanup()
        {
            if (!IsInDesignMode)
            {
                MessengerInstance.Unregister(this);
            }

            base.Cleanup();
        }
    }
}
