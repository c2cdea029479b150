/*
 * A resizable window that lists one form name per line. SetUserForms replaces the whole list on
 * every call, so the window only ever shows the latest answer.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using FormsLibrary.FormsData;

namespace FormsLibrary
{
    /// <summary>
    /// Окна, открытые на рабочем месте клиента (ответ на запрос открытых окон).
    /// </summary>
    public class ShowClientFormsForm : Form
    {
        private readonly ListBox listForms;

        public ShowClientFormsForm()
        {
            listForms = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
            Controls.Add(listForms);
            ClientSize = new System.Drawing.Size(300, 250);
        }

        public void SetUserForms(List<ShowClientFormsFormData> data)
        {
            listForms.Items.Clear();
            // A null list clears the box and leaves it empty, and duplicate names are kept as
            // separate lines.
            foreach (var item in data ?? new List<ShowClientFormsFormData>())
            {
                listForms.Items.Add(item.FormName);
            }
        }
    }
}
