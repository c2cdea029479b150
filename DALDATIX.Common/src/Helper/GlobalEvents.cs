/*
 * Declares three event delegate types, each taking a sender and its own event-args type;
 * IMainForm.LanguageChanged uses the language one.
 */
using System;

namespace DALDATIX.Common.Helper
{
    public delegate void TransportLoggerChangedEventHandler(Object sender, TransportLoggerChangedEventArgs args);

    public delegate void TransportQuotedChangedEventHandler(Object sender,
                                                            TransportQuotedChangedEventArgs args);

	//For language change globlal event
	public delegate void MainFormSettingsLanguageChangedEventHandler(Object sender,
															MainFormSettingsLanguageChangedEventArgs args);
}
