/*
 * Shows a list of data sources and hands the user's choice back to the owner through
 * FormFillComplete rather than acting on it. The list is filled from the DataGetter delegate when
 * the form is first shown or when UpdateListData is called. The toolbar, menus, context menu,
 * double-click and Enter key all route to Add or Edit, which raise the event with a ResultClick
 * value. Edit also passes the selected row as ISourceShortData.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using FormsLibrary.Helper;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using FormsLibrary.Enums;
using DALDATIX.ResourceHandler;

namespace FormsLibrary
{
    ///<summary>
    ///Форма для отоборажения списка источников данных
    ///</summary>
    [CLSCompliant(true)]
    public partial class SourceListForm : Form
    {
        [CLSCompliant(true)]
        public SourceListForm()
        {
            InitializeComponent();
        }

        ///<summary>
        ///Событие заполнения формы
        ///</summary>
        [CLSCompliant(true)]
        public event SourceListFormEventHandler FormFillComplete;

        ///<summary>
        ///Вызов события заполнения формы
        ///</summary>
        [CLSCompliant(true)]
        protected virtual void InvokeFormFillComplete(SourceListFormEventArgs args)
        {
            // Copying the event to a local means a handler removed between the null check and the
            // call cannot cause a null reference.
            var handler = FormFillComplete;

            if (handler != null)
                handler(this, args);
        }
 

        ///<summary>
        ///Делегат для получения списка источников данных
        ///</summary>
        [CLSCompliant(true)]
        public SourceListGetter DataGetter { get; set; }

        /// <summary>
        /// Вызов события показа формы
        /// </summary>
        /// <param name="e"></param>
        [CLSCompliant(true)]
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // The list loads after the base call, so handlers of the Shown event run while it is
            // still empty.
            UpdateListData();
        }

        private string GetMessage(string name)
        {
            return SimpleResourceManager.Current.GetString(name);
        }
        
        /// <summary>
        /// Обновление списка информации о источниках данных
        /// </summary>
        [CLSCompliant(true)]
        public void UpdateListData()
        {
            // With no getter set, the list keeps whatever it already shows.
            if (DataGetter == null)
                return;

            // Any exception from the getter or from the cast is swallowed. ClearObjects runs
            // first, so a getter that throws or returns a result that is not an ICollection leaves
            // the list empty.
            try
            {
                objectListViewSource.ClearObjects();
                objectListViewSource.AddObjects((System.Collections.ICollection)DataGetter());
            }
            catch (Exception)
            {
            }
        }

        private void Add()
        {
            InvokeFormFillComplete(new SourceListFormEventArgs(ResultClick.Add));
        }

        private void AddSourceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Add();
        }

        private void Edit()
        {
            // With no row selected, a notice from the resource strings is shown and no event is
            // raised.
            if (objectListViewSource.SelectedObject != null)
            {
                InvokeFormFillComplete(new SourceListFormEventArgs(ResultClick.Edit, (ISourceShortData)objectListViewSource.SelectedObject));
            }
            else
                MessageBox.Show(GetMessage("Edit.List.Operation.Cancel"), GetMessage("Title.Operation.Cancel"), MessageBoxButtons.OK ,MessageBoxIcon.Information);
        }

        private void EditSourceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Edit();
        }

        private void objectListViewSource_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Edit();
        }

        private void objectListViewSource_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter opens editing; other keys are left unhandled.
            if(e.KeyCode == Keys.Enter)
                Edit();
        }

        private void toolStripButtonExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
