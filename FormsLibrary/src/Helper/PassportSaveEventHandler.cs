/*
 * Handler signature of IPassportDataForm.SavePassportRequest, passing PassportSaveEventArgs.
 */
namespace FormsLibrary.Helper
{
   public delegate void PassportSaveEventHandler(object sender, PassportSaveEventArgs args);
}
