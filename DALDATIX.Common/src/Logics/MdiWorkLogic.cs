/*
 * Keeps an MDI main form's window menu in step with its child forms and brings children forward
 * through the native MDI client. Init stores the main form once in a static field that every other
 * member reads, so Init must run before any of them. AddToWindowItemsMenu adds a checked, numbered
 * entry tagged with the form and hooks the form's Closed event, whose handler removes that entry
 * again. FindItem checks the entry for a given form, and ActivateMdiChild sends WM_MDINEXT to the
 * MdiClient.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using DALDATIX.Common.Interfaces;

namespace DALDATIX.Common.Logics
{
    public static class MdiWorkLogic
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        [SuppressUnmanagedCodeSecurity]
        static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
        /// <summary>
        /// Win32 message that makes the MDI client activate the child next to the one given in
        /// wParam; a nonzero lParam selects the previous one instead.
        /// </summary>
        private const int WM_MDINEXT = 548;
        private static IMainForm _mainForm;

        public static void Init(IMainForm mainForm)
        {
            // A second call throws, so the main form cannot be replaced once set.
            if (_mainForm != null) throw new System.InvalidOperationException();
            _mainForm = mainForm;
        }

        /// <summary>
        /// Форма контейнер
        /// </summary>
        public static IMainForm MainForm
        {
            get
            {
                return _mainForm;
            }
        }

        public static void AddToWindowItemsMenu(Form form)
        {
            int i;
            // Does nothing unless the main form is an MDI container with a window menu; the same
            // guard begins the other menu methods.
            if (!_mainForm.IsMdiContainer || _mainForm.WindowCollectionItems == null)
                return;
            _mainForm.SuspendLayout();
            // Every dropdown entry must be a ToolStripMenuItem, because foreach casts each one;
            // all are unchecked so only the new entry ends up checked.
            foreach (ToolStripMenuItem item in _mainForm.WindowCollectionItems.DropDownItems)
            {
                item.CheckState = CheckState.Unchecked;
            }
            // The number is fixed when the entry is created: with two entries present the new
            // label is "3 " followed by the form's title.
            i = _mainForm.WindowCollectionItems.DropDownItems.Count + 1;
            ToolStripItem newItem;
            newItem = new ToolStripMenuItem(String.Concat(i, " ", form.Text));
            ((ToolStripMenuItem)newItem).CheckState = CheckState.Checked;
            // FindItem and RemoveWindowItemsMenu match entries by this Tag, so it must hold the
            // form itself.
            newItem.Tag = form;
            form.Closed += new EventHandler(FormClosed);
            _mainForm.WindowCollectionItems.DropDownItems.Add(newItem);
            _mainForm.ResumeLayout();
        }

        /// <summary>
        /// Установить активной дочернюю форму.     
        /// </summary>
        public static void ActivateMdiChild(Form childToActivate)
        {
            if (!_mainForm.IsMdiContainer || _mainForm.WindowCollectionItems == null)
                return;
            if (_mainForm.ActiveMdiChild != childToActivate)
            {
                MdiClient mdiClient = GetMdiClient();
                // A form that is not among the MdiClient's controls is not a child of this
                // container, so activation fails with an exception.
                int childIndex = mdiClient.Controls.IndexOf(childToActivate);
                if (childIndex < 0)
                {
                    throw new System.InvalidOperationException("MDIChild form not found");
                }
                // Stepping with WM_MDINEXT needs a neighbour, so a lone child is activated directly.
                if (mdiClient.Controls.Count == 1)
                {
                    childToActivate.Activate();
                    return;
                }
                // For index 0 the neighbour is Controls[1] and lParam 1 asks for the window before
                // it; otherwise the neighbour is Controls[childIndex - 1] and lParam 0 asks for
                // the window after it. For a child at index 2 of three, Controls[1] is sent with
                // lParam 0.
                Control ctrl = childIndex == 0 ? mdiClient.Controls[1] : mdiClient.Controls[childIndex - 1];
                IntPtr m = new IntPtr(childIndex == 0 ? 1 : 0);
                SendMessage(mdiClient.Handle, WM_MDINEXT, ctrl.Handle, m);
            }
        }

        public static void FindItem(Form form)
        {
            if (!_mainForm.IsMdiContainer || _mainForm.WindowCollectionItems == null)
                return;
            foreach (ToolStripMenuItem item in _mainForm.WindowCollectionItems.DropDownItems)
            {
                // Every entry needs a non-null Tag here; the first match is checked and the search
                // stops.
                if (item.Tag.Equals(form))
                {
                    CheckItem(item);
                    break;
                }
            }
        }

        /// <summary>
        /// Closed handler attached by AddToWindowItemsMenu; detaching with a new delegate instance
        /// works because delegates compare equal by target and method, and then the form's menu
        /// entry is dropped.
        /// </summary>
        static void FormClosed(object sender, EventArgs e)
        {
            if (sender is Form)
            {
                Form form = (Form)sender;
                form.Closed -= new EventHandler(FormClosed);
                RemoveWindowItemsMenu(form);
            }
        }

        static void RemoveWindowItemsMenu(Form form)
        {
            if (!_mainForm.IsMdiContainer || _mainForm.WindowCollectionItems == null)
                return;
            _mainForm.SuspendLayout();
            foreach (ToolStripMenuItem item in _mainForm.WindowCollectionItems.DropDownItems)
            {
                if (item.Tag.Equals(form))
                {
                    // Leaving the loop right after Remove matters, since continuing would advance
                    // an enumerator over a collection that has just changed.
                    _mainForm.WindowCollectionItems.DropDownItems.Remove(item);
                    break;
                }
            }
            _mainForm.ResumeLayout();
        }

        static void CheckItem(ToolStripMenuItem needchecked)
        {
            // Only null is checked here; its caller FindItem has already confirmed an MDI
            // container with a window menu.
            if (_mainForm == null)
                return;

            _mainForm.SuspendLayout();
            foreach (ToolStripMenuItem item in _mainForm.WindowCollectionItems.DropDownItems)
            {
                item.CheckState = CheckState.Unchecked;
            }
            needchecked.Checked = true;
            needchecked.CheckState = CheckState.Checked;
            _mainForm.ResumeLayout();
        }

        static MdiClient GetMdiClient()
        {
            // Windows Forms adds an MdiClient control to a form whose IsMdiContainer is true; the
            // first one found is returned.
            foreach (Control ctrl in _mainForm.Controls)
            {
                if (ctrl is MdiClient) return (MdiClient)ctrl;
            }
            throw new System.InvalidOperationException("No MDIClient !!!");
        }
        
    }
}
