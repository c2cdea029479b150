/*
 * Shows the founders returned by OrganisationFounderListGet. Add, edit, double-click and delete
 * become OrganisationFounderListFormShow events carrying the action and the selected founder. The
 * form changes no data itself; a handler does the work and can call UpdateFormData to reload the
 * list. The first load happens in OnShown.
 */
using System;
using System.Windows.Forms;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using FormsLibrary.Enums;
using FormsLibrary.Helper;
using ObjectListViewComponent;

namespace FormsLibrary
{
    /// <summary>
    /// Список учредителей организации: добавление, изменение и удаление передаются обработчику
    /// OrganisationFounderListFormShow.
    /// </summary>
    public class OrganisationFounderListForm : Form
    {
        private readonly ObjectListView listFounders;

        public OrganisationFounderListForm()
        {
            listFounders = new ObjectListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, GridLines = true, MultiSelect = false };
            AddColumn("TypeString", "Тип", 120);
            AddColumn("OrganisationString", "ОПФ", 100);
            AddColumn("NameUR", "Наименование", 200);
            AddColumn("SecondName", "Фамилия", 110);
            AddColumn("FirstName", "Имя", 100);
            AddColumn("MiddleName", "Отчество", 110);
            AddColumn("ResidentString", "Резидент", 90);
            // Double-click acts like the Edit button, and through Raise it does nothing when no
            // row is selected.
            listFounders.DoubleClick += (s, e) => Raise(ResultClick.Edit);

            var toolStrip = new ToolStrip();
            // Refresh passes null; UpdateFormData ignores its argument and always reloads the
            // whole list.
            toolStrip.Items.Add(new ToolStripButton("Обновить", Properties.Resources.Update, (s, e) => UpdateFormData(null)));
            toolStrip.Items.Add(new ToolStripButton("Добавить", Properties.Resources.Add, (s, e) => Raise(ResultClick.Add)));
            toolStrip.Items.Add(new ToolStripButton("Изменить", Properties.Resources.Edit, (s, e) => Raise(ResultClick.Edit)));
            toolStrip.Items.Add(new ToolStripButton("Удалить", Properties.Resources.Remove, (s, e) => Delete()));
            toolStrip.Items.Add(new ToolStripButton("Закрыть", Properties.Resources.Exit, (s, e) => Close()));
            Controls.Add(listFounders);
            Controls.Add(toolStrip);
            Text = "Учредители организации";
            ClientSize = new System.Drawing.Size(760, 400);
        }

        public event OrganisationFounderListFormEventHandler OrganisationFounderListFormShow;

        public OrganisationFounderListGetter OrganisationFounderListGet { get; set; }

        /// <summary>
        /// Справочники для формы учредителя.
        /// </summary>
        public GuideDirectoryItemListGetter GuideDirectoryItemsGet { get; set; }

        /// <summary>
        /// Перечитывает список учредителей.
        /// </summary>
        public void UpdateFormData(IFounder founder)
        {
            // The founder argument is not used. The getter is called without a null check, so it
            // has to be assigned before the form is shown or refreshed.
            listFounders.SetObjects(OrganisationFounderListGet());
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            UpdateFormData(null);
        }

        private void AddColumn(string aspectName, string text, int width)
        {
            var column = new OLVColumn { AspectName = aspectName, Text = text, Width = width };
            listFounders.AllColumns.Add(column);
            listFounders.Columns.Add(column);
        }

        private void Raise(ResultClick resultClick)
        {
            var founder = listFounders.SelectedObject as IFounder;
            // Add goes through with a null founder, while Edit and Dell need a selected row. For
            // example, pressing Edit with an empty selection raises nothing.
            if (resultClick != ResultClick.Add && founder == null) return;
            OrganisationFounderListFormShow?.Invoke(this, new OrganisationFounderListFormEventArgs(resultClick, founder));
        }

        private void Delete()
        {
            // The selection is checked before the confirmation, so no question is asked when
            // nothing is selected. Raise checks the selection again.
            if (listFounders.SelectedObject == null) return;
            if (MessageBox.Show("Удалить учредителя?", "Подтверждение", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Raise(ResultClick.Dell);
            }
        }
    }
}
