using System.Windows.Forms;
using System;
using DALDATIX.Common.Objects;
using DALDATIX.ResourceHandler;
using System.Collections.Generic;

namespace DALDATIX.Common.Forms
{
	partial class TransportLogsForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        private ObjectListViewComponent.FastObjectListView logs;
		private ObjectListViewComponent.OLVColumn olvId;
		private ObjectListViewComponent.OLVColumn olvComment;
        private ObjectListViewComponent.OLVColumn olvReceiveDate;
        private ObjectListViewComponent.OLVColumn olvSender;
        private ObjectListViewComponent.OLVColumn olvReceiver;
        private ObjectListViewComponent.OLVColumn olvStatus;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel ReceivMessages;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel SendedMessages;
        private ToolStripStatusLabel streepAllMessages;
        private ToolStripStatusLabel AllMessages;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripStatusLabel DocumentInQuote;
        private ToolStripProgressBar ProgressBar;
        private ToolStripStatusLabel LabelReceiveProcces;
        private ToolStripStatusLabel ProccesReceivePercent;
        private ToolStripStatusLabel toolStripStatusLabel4;
        private ToolStripStatusLabel stripErrorMessageCount;
        private Button buttonHelp;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransportLogsForm));
            statusStrip1 = new StatusStrip();
            toolStripStatusLabel1 = new ToolStripStatusLabel();
            ReceivMessages = new ToolStripStatusLabel();
            toolStripStatusLabel2 = new ToolStripStatusLabel();
            SendedMessages = new ToolStripStatusLabel();
            toolStripStatusLabel4 = new ToolStripStatusLabel();
            stripErrorMessageCount = new ToolStripStatusLabel();
            streepAllMessages = new ToolStripStatusLabel();
            AllMessages = new ToolStripStatusLabel();
            toolStripStatusLabel3 = new ToolStripStatusLabel();
            DocumentInQuote = new ToolStripStatusLabel();
            LabelReceiveProcces = new ToolStripStatusLabel();
            ProccesReceivePercent = new ToolStripStatusLabel();
            ProgressBar = new ToolStripProgressBar();
            logs = new ObjectListViewComponent.FastObjectListView();
            olvId = new ObjectListViewComponent.OLVColumn();
            olvReceiveDate = new ObjectListViewComponent.OLVColumn();
            olvSender = new ObjectListViewComponent.OLVColumn();
            olvReceiver = new ObjectListViewComponent.OLVColumn();
            olvStatus = new ObjectListViewComponent.OLVColumn();
            olvComment = new ObjectListViewComponent.OLVColumn();
            buttonHelp = new Button();
            statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(logs)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new ToolStripItem[] {
            toolStripStatusLabel1,
            ReceivMessages,
            toolStripStatusLabel2,
            SendedMessages,
            toolStripStatusLabel4,
            stripErrorMessageCount,
            streepAllMessages,
            AllMessages,
            toolStripStatusLabel3,
            DocumentInQuote,
            LabelReceiveProcces,
            ProccesReceivePercent,
            ProgressBar});
            resources.ApplyResources(statusStrip1, "statusStrip1");
            statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            resources.ApplyResources(toolStripStatusLabel1, "toolStripStatusLabel1");
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            // 
            // ReceivMessages
            // 
            ReceivMessages.Name = "ReceivMessages";
            resources.ApplyResources(ReceivMessages, "ReceivMessages");
            // 
            // toolStripStatusLabel2
            // 
            resources.ApplyResources(toolStripStatusLabel2, "toolStripStatusLabel2");
            toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            // 
            // SendedMessages
            // 
            SendedMessages.Name = "SendedMessages";
            resources.ApplyResources(SendedMessages, "SendedMessages");
            // 
            // toolStripStatusLabel4
            // 
            resources.ApplyResources(toolStripStatusLabel4, "toolStripStatusLabel4");
            toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            // 
            // stripErrorMessageCount
            // 
            stripErrorMessageCount.Name = "stripErrorMessageCount";
            resources.ApplyResources(stripErrorMessageCount, "stripErrorMessageCount");
            // 
            // streepAllMessages
            // 
            resources.ApplyResources(streepAllMessages, "streepAllMessages");
            streepAllMessages.Name = "streepAllMessages";
            // 
            // AllMessages
            // 
            AllMessages.Name = "AllMessages";
            resources.ApplyResources(AllMessages, "AllMessages");
            // 
            // toolStripStatusLabel3
            // 
            resources.ApplyResources(toolStripStatusLabel3, "toolStripStatusLabel3");
            toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            // 
            // DocumentInQuote
            // 
            DocumentInQuote.Name = "DocumentInQuote";
            resources.ApplyResources(DocumentInQuote, "DocumentInQuote");
            // 
            // LabelReceiveProcces
            // 
            resources.ApplyResources(LabelReceiveProcces, "LabelReceiveProcces");
            LabelReceiveProcces.Name = "LabelReceiveProcces";
            // 
            // ProccesReceivePercent
            // 
            ProccesReceivePercent.Name = "ProccesReceivePercent";
            resources.ApplyResources(ProccesReceivePercent, "ProccesReceivePercent");
            // 
            // ProgressBar
            // 
            ProgressBar.Name = "ProgressBar";
            resources.ApplyResources(ProgressBar, "ProgressBar");
            // 
            // logs
            // 
            logs.AllColumns.Add(olvId);
            logs.AllColumns.Add(olvReceiveDate);
            logs.AllColumns.Add(olvSender);
            logs.AllColumns.Add(olvReceiver);
            logs.AllColumns.Add(olvStatus);
            logs.AllColumns.Add(olvComment);
            resources.ApplyResources(logs, "logs");
            logs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            olvId,
            olvReceiveDate,
            olvSender,
            olvReceiver,
            olvStatus,
            olvComment});
            logs.Cursor = System.Windows.Forms.Cursors.Default;
            logs.FullRowSelect = true;
            logs.GridLines = true;
            logs.HideSelection = false;
            logs.Name = "logs";
            logs.ShowGroups = false;
            logs.TileSize = new System.Drawing.Size(10, 10);
            logs.UseCompatibleStateImageBehavior = false;
            logs.View = System.Windows.Forms.View.Details;
            logs.VirtualMode = true;
            // 
            // olvId
            // 
            olvId.AspectName = "Id";
            olvId.HeaderFont = null;
            resources.ApplyResources(olvId, "olvId");
            // 
            // olvReceiveDate
            // 
            olvReceiveDate.AspectName = "ReceiveDate";
            olvReceiveDate.HeaderFont = null;
            resources.ApplyResources(olvReceiveDate, "olvReceiveDate");
            // 
            // olvSender
            // 
            olvSender.AspectName = "Sender";
            olvSender.HeaderFont = null;
            resources.ApplyResources(olvSender, "olvSender");
            // 
            // olvReceiver
            // 
            olvReceiver.AspectName = "Receiver";
            olvReceiver.HeaderFont = null;
            resources.ApplyResources(olvReceiver, "olvReceiver");
            // 
            // olvStatus
            // 
            olvStatus.AspectName = "";
            olvStatus.HeaderFont = null;
            resources.ApplyResources(olvStatus, "olvStatus");
            // 
            // olvComment
            // 
            olvComment.AspectName = "Comment";
            olvComment.FillsFreeSpace = true;
            olvComment.HeaderFont = null;
            resources.ApplyResources(olvComment, "olvComment");
            // 
            // buttonHelp
            // 
            resources.ApplyResources(buttonHelp, "buttonHelp");
            buttonHelp.Image = global::DALDATIX.Common.Properties.Resources.Help_book_3d;
            buttonHelp.Name = "buttonHelp";
            buttonHelp.TabStop = false;
            buttonHelp.UseVisualStyleBackColor = true;
            buttonHelp.Click += new EventHandler(buttonHelp_Click);
            // 
            // TransportLogsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(buttonHelp);
            this.Controls.Add(statusStrip1);
            this.Controls.Add(logs);
            this.Name = "TransportLogsForm";
            this.HelpRequested += new HelpEventHandler(TransportLogsForm_HelpRequested);
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(logs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion
	}
}
