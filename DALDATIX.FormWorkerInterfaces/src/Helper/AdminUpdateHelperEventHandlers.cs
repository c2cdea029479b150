/*
 * Delegate types for events raised during an admin update: progress, maximum progress, a
 * successful update and an exception.
 */
namespace DALDATIX.FormWorkerInterfaces.Helper
{
    public delegate void AdminUpdateHelperProcessEventHandler(object sender, AdminUpdateHelperProcessEventArgs e);
    /// <summary>
    /// Shares its argument type with the progress handler.
    /// </summary>
    public delegate void AdminUpdateHelperMaxProcessEventHandler(object sender, AdminUpdateHelperProcessEventArgs e);
    public delegate void AdminUpdateHelperSuccessfullyUpdateEventHandler(object sender, AdminUpdateHelperSuccessfullyUpdateEventArgs e);
    public delegate void AdminUpdateShitExceptionEventHandler(object sender, AdminUpdateShitExceptionEventArgs e);
}
