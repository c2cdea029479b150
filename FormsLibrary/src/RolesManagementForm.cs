/*
 * A fixed-size modal dialog shows every available role as a checkbox item and lets the user tick
 * the ones a user should hold. Callers fill it with SetFormData before showing it and read
 * GetFormData after it closes. The roles passed in as already assigned are kept, so the result can
 * reuse those same objects. OK and Cancel close the dialog through their DialogResult values.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary
{
    /// <summary>
    /// Назначение ролей пользователю: доступные роли списком, назначенные отмечены.
    /// </summary>
    public class RolesManagementForm : Form
    {
        private readonly CheckedListBox listRoles;
        /// <summary>
        /// Starts empty so GetFormData still works if SetFormData was never called.
        /// </summary>
        private List<IRole> _activeRoles = new List<IRole>();

        public RolesManagementForm()
        {
            // DisplayMember "Name" makes each IRole item show its Name property, and CheckOnClick
            // toggles an item with a single click.
            listRoles = new CheckedListBox { Left = 10, Top = 10, Width = 330, Height = 220, CheckOnClick = true, DisplayMember = "Name" };
            var buttonOK = new Button { Text = "ОК", Left = 184, Top = 240, DialogResult = DialogResult.OK };
            var buttonCancel = new Button { Text = "Отмена", Left = 265, Top = 240, DialogResult = DialogResult.Cancel };
            Text = "Роли пользователя";
            ClientSize = new System.Drawing.Size(350, 275);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            Controls.AddRange(new Control[] { listRoles, buttonOK, buttonCancel });
        }

        /// <summary>
        /// Заполняет список: все доступные роли, назначенные отмечены (сравнение по ID).
        /// </summary>
        public void SetFormData(List<IRole> activeRoles, List<IRole> allRoles)
        {
            // Null lists are treated as empty, so a null activeRoles leaves every item unchecked
            // and a null allRoles leaves the list empty.
            _activeRoles = activeRoles ?? new List<IRole>();
            listRoles.Items.Clear();
            foreach (var role in allRoles ?? new List<IRole>())
            {
                // Matching is by ID rather than by reference, so a different object with the same
                // ID still appears checked.
                listRoles.Items.Add(role, _activeRoles.Any(r => r.ID == role.ID));
            }
        }

        /// <summary>
        /// Отмеченные роли; уже назначенная роль возвращается тем же объектом, что пришёл в activeRoles.
        /// </summary>
        public List<IRole> GetFormData()
        {
            // Example: active role object A has ID 5 and allRoles holds a separate object B with
            // ID 5. Checking B returns A. A newly checked role comes back as its allRoles object.
            // Results follow the list order.
            return listRoles.CheckedItems.Cast<IRole>()
                .Select(role => _activeRoles.FirstOrDefault(r => r.ID == role.ID) ?? role)
                .ToList();
        }
    }
}
