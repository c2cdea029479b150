/*
 * Shows a document in a viewer window titled from an assembly resource, and when the bound command
 * fires, prints that document through a print dialog under JobTitle; set Document and JobTitle
 * before the command runs.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Resources;

namespace DALDATIX.Core.PrintEngine {
	/// <summary>
	/// Interaction logic for PrintPreview.xaml
	/// </summary>
	public partial class PrintPreview : Window {
		public PrintPreview() {
			this.InitializeComponent();
			// Resources are looked up under the assembly's own name followed by
			// ".Properties.Resources".
			ResourceManager resourceManager = new ResourceManager(typeof(PrintPreview).Assembly.GetName().Name + ".Properties.Resources", typeof(PrintPreview).Assembly);
			this.Title = resourceManager.GetString("PrintPreview");
		}

		public IDocumentPaginatorSource Document {
			get { return this.viewer.Document; }
			set { this.viewer.Document = value; }
		}
		public string JobTitle { get; set; }

		private void CommandBinding_PreviewExecuted(object sender, ExecutedRoutedEventArgs e) {
			var pageSetupDialog = new PrintDialog();

			// ShowDialog returns a nullable bool, so a cancel or a null result prints nothing.
			if (pageSetupDialog.ShowDialog() == true) {
				pageSetupDialog.PrintDocument(this.Document.DocumentPaginator, this.JobTitle);
			}
		}

		private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e) {
		}
	}
}
