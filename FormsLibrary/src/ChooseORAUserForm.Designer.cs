using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using ObjectListViewComponent;

namespace FormsLibrary
{
    public class ChooseORAUserForm : Form
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ObjectListView UsersListView;

        private Button buttonCancel;
        private Button buttonOK;
        private OLVColumn ORALogin;
        private OLVColumn Login;
        public ChooseORAUserForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Ustawienie obiektu formularza.
        /// </summary>
        /// <param name="data">Parametry formularza.</param>
        public void SetFormData(FormsData.ChooseORAUserFormData data)
        {
            if (
                (data != null)
                &&
                (data.Users != null)
                )
            {
                UsersListView.SetObjects(data.Users);
            }
        }

        public string GetFormData()
        {
            var selected = (FormsData.UserORAUserConnector)UsersListView.SelectedObject;

            if ((selected != null) && (selected.ORALogin.Length > 0))
            {
                return selected.ORALogin;
            }

            return null;
        }

        private void UsersListView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ChooseORAUserForm));
            this.UsersListView = new ObjectListView();
            this.ORALogin = new OLVColumn();
            this.Login = new OLVColumn();
            this.buttonCancel = new Button();
            this.buttonOK = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.UsersListView)).BeginInit();
            this.SuspendLayout();
            // 
            // UsersListView
            // 
            this.UsersListView.Activation = ItemActivation.OneClick;
            this.UsersListView.AllColumns.Add(this.ORALogin);
            this.UsersListView.AllColumns.Add(this.Login);
            this.UsersListView.Columns.AddRange(new ColumnHeader[] {
            this.ORALogin,
            this.Login});
            this.UsersListView.Cursor = Cursors.Default;
            this.UsersListView.FullRowSelect = true;
            this.UsersListView.GridLines = true;
            this.UsersListView.HotTracking = true;
            this.UsersListView.HoverSelection = true;
            resources.ApplyResources(this.UsersListView, "UsersListView");
            this.UsersListView.Name = "UsersListView";
            this.UsersListView.ShowGroups = false;
            this.UsersListView.Sorting = SortOrder.Ascending;
            this.UsersListView.UseCompatibleStateImageBehavior = false;
            this.UsersListView.View = View.Details;
            this.UsersListView.MouseDoubleClick += new MouseEventHandler(this.UsersListView_MouseDoubleClick);
            // 
            // ORALogin
            // 
            this.ORALogin.AspectName = "ORALogin";
            this.ORALogin.FillsFreeSpace = true;
            this.ORALogin.HeaderFont = null;
            resources.ApplyResources(this.ORALogin, "ORALogin");
            // 
            // Login
            // 
            this.Login.AspectName = "Login";
            this.Login.FillsFreeSpace = true;
            this.Login.HeaderFont = null;
            resources.ApplyResources(this.Login, "Login");
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackColor = SystemColors.Control;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.BackColor = SystemColors.Control;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = false;
            // 
            // ChooseORAUserForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Azure;
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.UsersListView);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChooseORAUserForm";
            ((System.ComponentModel.ISupportInitialize)(this.UsersListView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
