/*
 * Lets the user tick organizations in a check-box list and passes the ticked ones, together with
 * SendedDocument, to subscribers of SendUpdateInfo. The caller fills the list with
 * SetOrganizations and sets SendedDocument before Send is pressed. Sending does not close the
 * form, so closing is left to the event handler or to the Cancel button.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.ResourceHandler;
using FormsLibrary.Helper;

namespace FormsLibrary
{
    public partial class ChooseSFMForm : Form
    {
        /// <summary>
        /// Конструктор класса FormsLibrary.ChooseSFM
        /// </summary>
        public ChooseSFMForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Документ, который необходимо отправить
        /// </summary>
        public IDocument SendedDocument { get; set; }

        /// <summary>
        /// Clears first, so repeated calls replace the rows instead of appending; a null list
        /// leaves the view empty.
        /// </summary>
        public void SetOrganizations(List<IOrganizationShotInfo> list)
        {
            SFMList.ClearObjects();
            if (list != null)
                SFMList.AddObjects(list);
        }

        /// <summary>
        /// Возвращает строку из файла ресурсов
        /// </summary>
        /// <param name="name">Имя ресурса</param>
        /// <returns>Значение ресурса</returns>
        private static string GetGlobalMessage(string name)
        {
            return SimpleResourceManager.Current.GetString(name);
        }

        /// <summary>
        /// Возвращает строку из файла ресурсов для текущей формы
        /// </summary>
        /// <param name="name">Имя ресурса</param>
        /// <returns>Значение ресурса</returns>
        private string GetMessage(string name)
        {
            return SimpleResourceManager.Current.GetString(this, name);
        }

        /// <summary>
        /// Событие для отправки
        /// </summary>
        public event ChooseSFMFormEventHandler SendUpdateInfo;
        private void InvokeSendUpdateInfo(ChooseSFMFormEventArgs args)
        {
            // With no subscribers the event field is null, so pressing Send with organizations
            // ticked then does nothing visible.
            if (SendUpdateInfo != null)
                SendUpdateInfo(this, args);
        }

        /// <summary>
        /// Обработка нажатия на кнопку Отправить
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendBtn_Click(object sender, EventArgs e)
        {
            var selectedUsers = new List<IOrganizationShotInfo>();
            // Only ticked rows are collected, and each is cast back to IOrganizationShotInfo, the
            // type that SetOrganizations puts into the view.
            foreach (IOrganizationShotInfo item in this.SFMList.CheckedObjects)
            {
                selectedUsers.Add(item);
            }
            // With nothing ticked the event is not raised; an information box asks the user to
            // choose, and the dialog stays open.
            if (selectedUsers.Count != 0)
            {
                InvokeSendUpdateInfo(new ChooseSFMFormEventArgs(selectedUsers, SendedDocument));
                return;
            }
            MessageBox.Show(GetMessage("ChooseOrganization"),
                             GetGlobalMessage("Information"),
                             MessageBoxButtons.OK,
                             MessageBoxIcon.Information);
        }

        private void SelectedUsers_CheckedChanged(object sender, EventArgs e)
        {
            // Copies the master check box onto every row, so unticking it also clears rows the
            // user ticked one by one.
            for (int i = 0; i < this.SFMList.Items.Count; i++)
            {
                SFMList.Items[i].Checked = checkBoxSelectedAllUsers.Checked;
            }
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
