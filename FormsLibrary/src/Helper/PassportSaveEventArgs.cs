/*
 * Carries an IPassport to save. Result starts at 0 and IsMessage defaults to true. Result and
 * IsMessage stay writable, while the passport is fixed.
 */
using System;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public class PassportSaveEventArgs : EventArgs
    {
        public PassportSaveEventArgs(IPassport passport, bool isMessage = true)
        {
            Passport = passport;
            Result = 0;
            IsMessage = isMessage;
        }
        public IPassport Passport
        {
            get; 
            private set;}

        public int Result { get; set; }

        public bool IsMessage { get; set; }
    }
}
