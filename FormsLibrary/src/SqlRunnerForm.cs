/*
 * Lets the user type an SQL script and passes its text to SqlRun subscribers instead of running it
 * itself. The Cancel button only closes the form.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using FormsLibrary.Helper;
using DALDATIX.ResourceHandler;

namespace FormsLibrary
{
    ///<summary>
    ///Форма выполнения SQL-скрипта
    ///</summary>
    [CLSCompliant(true)]
	public partial class SqlRunnerForm : Form
	{
        ///<summary>
        ///Инициализация формы
        ///</summary>
		public SqlRunnerForm()
		{
			InitializeComponent();



		}

        /// <summary>
        /// Вызывается при запуске выполнения скрипта
        /// </summary>
        public event SqlRunnerFormEventHandler SqlRun;

        /// <summary>
        /// Copying the event to a local means a handler removed after the null check cannot cause a
        /// null reference.
        /// </summary>
        private void InvokeSqlRun(SqlRunnerFormEventArgs args)
        {
            SqlRunnerFormEventHandler handler = SqlRun;

            if (handler != null) handler(this, args);
        }

        ///<summary>
        ///Текст SQL-скрипта
        ///</summary>
        public string Script { get { return ScriptBox.Text; } set { ScriptBox.Text = value; } }

        #region Form Event Handlers
        private void CancelBtn_Click(object sender, EventArgs e)
		{
            Close();
		}

        private void SqlRunBtn_Click(object sender, EventArgs e)
        {
            // Null or empty text shows a notice and raises no event, but whitespace-only text
            // still goes through to SqlRun.
            if (string.IsNullOrEmpty(ScriptBox.Text))
            {
                MessageBox.Show(GetMessage("ScriptAbsent"), GetMessage("Information"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                InvokeSqlRun(new SqlRunnerFormEventArgs(ScriptBox.Text));
            }
        } 
        #endregion

        /// <summary>
        /// Looks up the text by key in the shared SimpleResourceManager instance.
        /// </summary>
        private string GetMessage(string name)
        {
            return SimpleResourceManager.Current.GetString(name);
        }
    }
}
