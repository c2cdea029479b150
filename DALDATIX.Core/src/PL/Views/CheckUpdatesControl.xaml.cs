/*
 * Code-behind with two browse buttons. Each finds its named text box and uses one shared folder
 * dialog, which reads the box's current path and writes back the chosen folder.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using DALDATIX.Core.DAL;

namespace DALDATIX.Core.PL.Views
{
	/// <summary>
	/// Interaction logic for CheckUpdatesControl.xaml
	/// </summary>
	public partial class CheckUpdatesControl
	{
		public CheckUpdatesControl()
		{
			InitializeComponent();
		}

		private void BrowseFolder_Click(object sender, RoutedEventArgs e)
		{
			var textBox = (System.Windows.Controls.TextBox) FindName("BrowseFolderPath");

			ShowBrowseDialog(textBox);
		}

		private void BrowseFolder1_Click(object sender, RoutedEventArgs e)
		{
			var textBox = (System.Windows.Controls.TextBox)FindName("BrowseFolderPath1");

			ShowBrowseDialog(textBox);
		}

		private void ShowBrowseDialog(System.Windows.Controls.TextBox browseFolderPath)
		{
			using (var folderBrowserDialog = new FolderBrowserDialog())
			{
				folderBrowserDialog.Description = LocalizationService.Instance.GetString("CheckUpdatesControl.ShowBrowseDialog.Select");
				// Starting from the text box's path lets the dialog open on the folder already
				// entered.
				folderBrowserDialog.SelectedPath = browseFolderPath.Text;
				folderBrowserDialog.ShowNewFolderButton = true;
				folderBrowserDialog.RootFolder = Environment.SpecialFolder.MyComputer;

				// Form is the dialog's owner. Only OK copies the selection back, so cancelling
				// leaves the text unchanged.
				if (folderBrowserDialog.ShowDialog(Form) == DialogResult.OK)
				{
					browseFolderPath.Text = folderBrowserDialog.SelectedPath;
				}
			}
		}
	}
}
