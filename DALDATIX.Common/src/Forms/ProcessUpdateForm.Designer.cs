using System.Windows.Forms;

namespace DALDATIX.Common.Forms
{
	partial class ProcessUpdateForm
	{
		private System.ComponentModel.IContainer components = null;

		private Label labelStatus;
		private ProgressBar progressBar;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			labelStatus = new Label();
			progressBar = new ProgressBar();
			this.SuspendLayout();
			// 
			// labelStatus
			// 
			labelStatus.AutoEllipsis = true;
			labelStatus.Location = new System.Drawing.Point(12, 9);
			labelStatus.Name = "labelStatus";
			labelStatus.Size = new System.Drawing.Size(360, 20);
			// 
			// progressBar
			// 
			progressBar.Location = new System.Drawing.Point(12, 32);
			progressBar.Name = "progressBar";
			progressBar.Size = new System.Drawing.Size(360, 20);
			progressBar.Step = 1;
			// 
			// ProcessUpdateForm
			// 
			this.ClientSize = new System.Drawing.Size(384, 64);
			this.ControlBox = false;
			this.Controls.Add(labelStatus);
			this.Controls.Add(progressBar);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Name = "ProcessUpdateForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Обновление";
			this.ResumeLayout(false);
		}

		#endregion
	}
}
