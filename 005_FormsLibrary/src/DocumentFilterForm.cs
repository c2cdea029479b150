using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using FormsLibrary.Helper;
using FormsLibrary.Interfaces;

namespace FormsLibrary
{
    /// <summary>
    /// Фильтр списка документов. Значения берутся из FilterOptions при Fill и записываются в них
    /// при применении фильтра.
    /// </summary>
    public class DocumentFilterForm : Form, IDocumentFilterForm
    {
        private readonly ClientType _clientType;
        private readonly TableLayoutPanel _table = new TableLayoutPanel();
        private readonly DateTimePicker _receiveBegin = NewDate();
        private readonly DateTimePicker _receiveEnd = NewDate();
        private readonly DateTimePicker _sendBegin = NewDate();
        private readonly DateTimePicker _sendEnd = NewDate();
        private readonly TextBox _numberBegin = new TextBox();
        private readonly TextBox _numberEnd = new TextBox();
        private readonly TextBox _operationNumber = new TextBox();
        private readonly TextBox _sfmName = new TextBox();
        private readonly ComboBox _reason = NewCombo();
        private readonly ComboBox _suspicionCriteria = NewCombo();
        private readonly ComboBox _operationStatus = NewCombo();

        public DocumentFilterForm(ClientType clientType)
        {
            _clientType = clientType;
            InitializeComponent();
        }

        public IFilterOptions FilterOptions { get; set; }

        public DocumentFilterFormDirectoryItemsGetter DirectoryItemsGetter { get; set; }

        public event DocumentFilterFormEventHandler FilterAplayed;

        public void Fill()
        {
            FillCombo(_reason, StaticDirectoryType.SubmissionsBasisesV2, FilterOptions.Reason);
            FillCombo(_suspicionCriteria, StaticDirectoryType.SuspicionsCriteriansV2, FilterOptions.SuspicionCriteria);
            FillCombo(_operationStatus, StaticDirectoryType.OperationStatusesV2, FilterOptions.OperationStatus);
            SetDate(_receiveBegin, FilterOptions.ReceiveDateBegin);
            SetDate(_receiveEnd, FilterOptions.ReceiveDateEnd);
            SetDate(_sendBegin, FilterOptions.SendDateBegin);
            SetDate(_sendEnd, FilterOptions.SendDateEnd);
            _numberBegin.Text = Convert.ToString(FilterOptions.NumberBegin);
            _numberEnd.Text = Convert.ToString(FilterOptions.NumberEnd);
            _operationNumber.Text = FilterOptions.OperationNumber;
            _sfmName.Text = FilterOptions.SfmName;
        }

        private void BtnApplyClick(object sender, EventArgs e)
        {
            FilterOptions.ReceiveDateBegin = GetDate(_receiveBegin);
            FilterOptions.ReceiveDateEnd = GetDate(_receiveEnd);
            FilterOptions.SendDateBegin = GetDate(_sendBegin);
            FilterOptions.SendDateEnd = GetDate(_sendEnd);
            FilterOptions.NumberBegin = GetNumber(_numberBegin);
            FilterOptions.NumberEnd = GetNumber(_numberEnd);
            FilterOptions.OperationNumber = _operationNumber.Text;
            FilterOptions.SfmName = _sfmName.Text;
            FilterOptions.Reason = (int?)_reason.SelectedValue;
            FilterOptions.SuspicionCriteria = (int?)_suspicionCriteria.SelectedValue;
            FilterOptions.OperationStatus = (int?)_operationStatus.SelectedValue;

            var handler = FilterAplayed;
            if (handler != null)
            {
                handler(this, new DocumentFilterFormEventArgs(Owner as IDocumentsForm, FilterOptions));
            }
        }

        private void FillCombo(ComboBox combo, StaticDirectoryType type, int? value)
        {
            List<IStaticDirectoryItem> items = DirectoryItemsGetter(type);
            combo.DataSource = items;
            combo.SelectedValue = (object)value ?? DBNull.Value;
            if (value == null && items.Count > 0)
            {
                combo.SelectedIndex = 0;
            }
        }

        private static DateTimePicker NewDate()
        {
            return new DateTimePicker { ShowCheckBox = true, Checked = false, Format = DateTimePickerFormat.Short, Width = 140 };
        }

        private static ComboBox NewCombo()
        {
            return new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Name", ValueMember = "ID", Width = 300 };
        }

        private static void SetDate(DateTimePicker picker, DateTime? value)
        {
            picker.Checked = value.HasValue;
            if (value.HasValue)
            {
                picker.Value = value.Value;
            }
        }

        private static DateTime? GetDate(DateTimePicker picker)
        {
            return picker.Checked ? picker.Value.Date : (DateTime?)null;
        }

        private static decimal? GetNumber(TextBox box)
        {
            decimal number;
            return decimal.TryParse(box.Text, out number) ? number : (decimal?)null;
        }

        private void AddRow(string text, Control first, Control second = null)
        {
            _table.Controls.Add(new Label { Text = text, AutoSize = true, Anchor = AnchorStyles.Left });
            _table.Controls.Add(first);
            _table.Controls.Add(second ?? new Label());
        }

        private void InitializeComponent()
        {
            var btnApply = new Button { Text = "Применить", Width = 90 };
            var btnCancel = new Button { Text = "Отмена", Width = 90, DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            btnApply.Click += new EventHandler(this.BtnApplyClick);
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnApply);
            this.SuspendLayout();
            _table.ColumnCount = 3;
            _table.Dock = DockStyle.Fill;
            _table.Padding = new Padding(8);
            AddRow("Дата получения с / по", _receiveBegin, _receiveEnd);
            AddRow("Дата отправки с / по", _sendBegin, _sendEnd);
            AddRow("Номер с / по", _numberBegin, _numberEnd);
            AddRow("Номер операции", _operationNumber);
            AddRow("Основание", _reason);
            AddRow("Признак подозрительности", _suspicionCriteria);
            AddRow("Состояние операции", _operationStatus);
            if (_clientType == ClientType.OFM)
            {
                AddRow("Наименование СФМ", _sfmName);
            }
            this.AcceptButton = btnApply;
            this.CancelButton = btnCancel;
            this.ClientSize = new Size(640, 300);
            this.Controls.Add(_table);
            this.Controls.Add(buttons);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DocumentFilterForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Фильтр документов";
            this.ResumeLayout(false);
        }
    }
}
