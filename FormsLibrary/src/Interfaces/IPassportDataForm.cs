/*
 * Disposable passport form contract. Callers assign four directory callbacks, load an IPassport
 * with LoadPassportDataToForm, fill lists through the Bind methods, and show the form modally or
 * as an MDI child. Saving and registration come back as events, and the result is read from
 * Passport.
 */
using System.Windows.Forms;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using FormsLibrary.Helper;
using System;

namespace FormsLibrary.Interfaces
{

	/// <summary>
	/// Паспорт организации
	/// </summary>
	public interface IPassportDataForm : IDisposable
	{
      event PassportSaveEventHandler SavePassportRequest;
		event EventHandler PassportDataFormRegistration;


      void LoadPassportDataToForm(IPassport passport);
      void BindVelvazoCodes();

		void BindArea();
      void BindOrganisationType();
      void BindOked();
      void BindDocTypes();
		
		/// <summary>
		/// General directory items, including those for BindVelvazoCodes.
		/// </summary>
		PassportDataFormDirectoryItemGetter DirectoryItemGetter { get; set; }
      /// <summary>
      /// This shares the delegate type of DirectoryItemGetter, but each property holds its own
      /// callback.
      /// </summary>
      PassportDataFormDirectoryItemGetter OrganisationTypeFormItemGetter { get; set; }
      PassportDataFormDirectoryItemGetter DocTypeFormItemGetter { get; set; }
		IPassport Passport { get; }
      void Show();
      void Close();
		Form MdiParent { get; set; }
		DialogResult ShowDialog();

      KatoDataItemGetter KatoDataItemGetter { get; set; }
	}
}
