/*
 * Disposable organisation form contract that parallels IPassportDataForm. It has three settable
 * directory callbacks and Bind methods, and LoadOrganizationDataToForm loads the data. Saving and
 * registration return as events, and Organization exposes the result.
 */
using System.Windows.Forms;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using FormsLibrary.Helper;
using System;

namespace FormsLibrary.Interfaces
{
    public interface ISFMDataForm : IDisposable
    {
        event SFMDataFormSaveEventHandler SaveOrganizationRequest;
        event EventHandler OrganizationDataFormRegistration;


        /// <summary>
        /// Takes an IOrganizationInfo plus two type-name strings, sfmTypeName and opfTypeName,
        /// given separately.
        /// </summary>
        void LoadOrganizationDataToForm(IOrganizationInfo passport, string sfmTypeName, string opfTypeName);
        void BindVelvazoCodes();
        void BindOrganisationType();
        void BindDocTypes();

        SFMDataFormDirectoryItemGetter DirectoryItemGetter { get; set; }
        SFMDataFormDirectoryItemGetter OrganisationTypeFormItemGetter { get; set; }
        SFMDataFormDirectoryItemGetter DocTypeFormItemGetter { get; set; }
        IOrganizationInfo Organization { get; }
        void Show();
        void Close();
        Form MdiParent { get; set; }
        DialogResult ShowDialog();
    }
}
