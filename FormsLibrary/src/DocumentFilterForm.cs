/*
 * Builds its controls in code and places each row with AddRow. Fill loads the reason list through
 * DirectoryItemsGetter and copies FilterOptions into the controls. Apply copies the controls back
 * into the same FilterOptions object and raises FilterAplayed; Clear only resets the controls.
 * FilterOptions must be set before Apply runs, because Apply writes to it without a check, while
 * Fill accepts null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DALDATIX.CustomControls;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using FormsLibrary.Helper;
using FormsLibrary.Interfaces;

namespace FormsLibrary
{
    /// <summary>
    /// Фильтр списка документов: статус, даты получения и отправки, номера, основание.
    /// «Применить» записывает условия в FilterOptions и передаёт их обработчику FilterAplayed.
    /// </summary>
    public class DocumentFilterForm : Form, IDocumentFilterForm
    {
        /// <summary>
        /// Sets the order of the status list. The combo shows Value, while Fill and Apply map
        /// through Key.
        /// </summary>
        private static readonly KeyValuePair<DocumentStatus, string>[] Statuses =
        {
            new KeyValuePair<DocumentStatus, string>(DocumentStatus.Any, "Все"),
            new KeyValuePair<DocumentStatus, string>(DocumentStatus.TransferPrepare, "Подготовка к отправке"),
            new KeyValuePair<DocumentStatus, string>(DocumentStatus.Transfering, "Отправляется"),
            new KeyValuePair<DocumentStatus, string>(DocumentStatus.Accepted, "Принят"),
            new KeyValuePair<DocumentStatus, string>(DocumentStatus.Rejected, "Отклонён"),
            new KeyValuePair<DocumentStatus, string>(DocumentStatus.Excluded, "Исключён"),
            new KeyValuePair<DocumentStatus, string>(DocumentStatus.PendingAdditionalInfo, "Ожидает дополнительных сведений"),
            new KeyValuePair<DocumentStatus, string>(DocumentStatus.ProcessedAdditionalInfo, "Дополнительные сведения обработаны"),
            new KeyValuePair<DocumentStatus, string>(DocumentStatus.ResponsesAdditionalInfo, "Ответы на запросы"),
            new KeyValuePair<DocumentStatus, string>(DocumentStatus.EmergingRequests, "Поступившие запросы")
        };

        private readonly ComboBox comboBoxStatus;
        private readonly ComboBox comboBoxReason;
        private readonly NullableDateTimePicker receiveDateBegin;
        private readonly NullableDateTimePicker receiveDateEnd;
        private readonly NullableDateTimePicker sendDateBegin;
        private readonly NullableDateTimePicker sendDateEnd;
        private readonly TextBox textBoxNumberBegin;
        private readonly TextBox textBoxNumberEnd;
        /// <summary>
        /// Y position of the next row. Each AddRow adds 28, so five rows starting at 10 end at 150,
        /// the buttons sit at 155 and the client area is 190 high.
        /// </summary>
        private int _top = 10;

        public DocumentFilterForm(ClientType clientType)
        {
            comboBoxStatus = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Value" };
            // Each pair is boxed into the list, and pairs match by value, that is by both key and
            // caption.
            comboBoxStatus.Items.AddRange(Statuses.Cast<object>().ToArray());
            comboBoxReason = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Name" };
            receiveDateBegin = DatePicker();
            receiveDateEnd = DatePicker();
            sendDateBegin = DatePicker();
            sendDateEnd = DatePicker();
            textBoxNumberBegin = new TextBox();
            textBoxNumberEnd = new TextBox();
            AddRow("Статус:", comboBoxStatus);
            AddRow("Получен с:", receiveDateBegin, receiveDateEnd);
            AddRow("Отправлен с:", sendDateBegin, sendDateEnd);
            AddRow("Номер с:", textBoxNumberBegin, textBoxNumberEnd);
            AddRow("Основание:", comboBoxReason);
            var buttonApply = new Button { Text = "Применить", Left = 160, Top = _top + 5, Width = 90 };
            var buttonClear = new Button { Text = "Очистить", Left = 256, Top = _top + 5, Width = 90 };
            var buttonCancel = new Button { Text = "Отмена", Left = 352, Top = _top + 5, Width = 90, DialogResult = DialogResult.Cancel };
            buttonApply.Click += (s, e) => Apply();
            buttonClear.Click += (s, e) => Clear();
            Controls.AddRange(new Control[] { buttonApply, buttonClear, buttonCancel });
            CancelButton = buttonCancel;
            Text = "Фильтр документов";
            ClientSize = new System.Drawing.Size(455, _top + 40);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
        }

        public IFilterOptions FilterOptions { get; set; }

        public DocumentFilterFormDirectoryItemsGetter DirectoryItemsGetter { get; set; }

        public event DocumentFilterFormEventHandler FilterAplayed;

        /// <summary>
        /// Заполняет поля из FilterOptions и список оснований через DirectoryItemsGetter.
        /// </summary>
        public void Fill()
        {
            if (DirectoryItemsGetter != null)
            {
                // A null list from the getter counts as empty. The reasons must be loaded before
                // the reason selection below can find one.
                comboBoxReason.Items.AddRange((DirectoryItemsGetter(StaticDirectoryType.SubmissionsBasisesV2) ?? new List<IStaticDirectoryItem>()).Cast<object>().ToArray());
            }
            if (FilterOptions == null) return;
            // A status missing from the table gives a default pair, which matches no item in the
            // list.
            comboBoxStatus.SelectedItem = Statuses.FirstOrDefault(x => x.Key == FilterOptions.Status);
            receiveDateBegin.Value = FilterOptions.ReceiveDateBegin;
            receiveDateEnd.Value = FilterOptions.ReceiveDateEnd;
            sendDateBegin.Value = FilterOptions.SendDateBegin;
            sendDateEnd.Value = FilterOptions.SendDateEnd;
            // Convert.ToString turns a null number into an empty string, so an unset bound shows
            // as an empty box.
            textBoxNumberBegin.Text = Convert.ToString(FilterOptions.NumberBegin);
            textBoxNumberEnd.Text = Convert.ToString(FilterOptions.NumberEnd);
            // A null Reason matches no ID.
            comboBoxReason.SelectedItem = comboBoxReason.Items.Cast<IStaticDirectoryItem>().FirstOrDefault(x => x.ID == FilterOptions.Reason);
        }

        private void Apply()
        {
            // With no status selected, the previous Status is kept.
            if (comboBoxStatus.SelectedItem != null)
            {
                FilterOptions.Status = ((KeyValuePair<DocumentStatus, string>) comboBoxStatus.SelectedItem).Key;
            }
            FilterOptions.ReceiveDateBegin = receiveDateBegin.Value;
            FilterOptions.ReceiveDateEnd = receiveDateEnd.Value;
            FilterOptions.SendDateBegin = sendDateBegin.Value;
            FilterOptions.SendDateEnd = sendDateEnd.Value;
            // Text that does not parse becomes null, which lifts that bound.
            FilterOptions.NumberBegin = ToNumber(textBoxNumberBegin.Text);
            FilterOptions.NumberEnd = ToNumber(textBoxNumberEnd.Text);
            // The blank first item (ID 0) is no reason: it leaves the documents unfiltered by reason.
            var reason = (comboBoxReason.SelectedItem as IStaticDirectoryItem)?.ID;
            // No selection also gives a null ID, which clears the reason.
            FilterOptions.Reason = reason == 0 ? null : reason;
            // Under a window manager, Mono's ShowDialog makes the active top-level window the Owner; for a documents
            // window that is an MDI child, that is the main window, whose active child it is.
            FilterAplayed?.Invoke(this, new DocumentFilterFormEventArgs(Owner as IDocumentsForm ?? Owner?.ActiveMdiChild as IDocumentsForm, FilterOptions));
        }

        private void Clear()
        {
            // The status stays as selected, and FilterOptions is untouched until Apply.
            foreach (var picker in new[] { receiveDateBegin, receiveDateEnd, sendDateBegin, sendDateEnd }) picker.Value = null;
            textBoxNumberBegin.Text = textBoxNumberEnd.Text = string.Empty;
            // Index 0 is the blank reason; an empty list gets -1, which means no selection.
            comboBoxReason.SelectedIndex = comboBoxReason.Items.Count > 0 ? 0 : -1;
        }

        /// <summary>
        /// Пустой или нечисловой номер не ограничивает выборку.
        /// </summary>
        private static decimal? ToNumber(string text)
        {
            decimal value;
            // TryParse uses the current culture and allows surrounding spaces. For example, " 42 "
            // gives 42, while "4a" or an empty box gives null.
            return decimal.TryParse(text, out value) ? value : (decimal?) null;
        }

        private static NullableDateTimePicker DatePicker()
        {
            // Each picker starts with no value and uses the short date format.
            return new NullableDateTimePicker { Format = DateTimePickerFormat.Short, NullValue = " ", Value = null };
        }

        private void AddRow(string caption, params Control[] fields)
        {
            Controls.Add(new Label { Text = caption, Left = 10, Top = _top + 3, AutoSize = true });
            // Splits 290 pixels among the fields. One field gets 290; two get 290/2 - 5 = 140
            // each, placed at 150 and 300 with a 10-pixel gap, so the row ends at 440.
            var width = 290 / fields.Length - (fields.Length - 1) * 5;
            for (var i = 0; i < fields.Length; i++)
            {
                fields[i].Left = 150 + i * (width + 10);
                fields[i].Top = _top;
                fields[i].Width = width;
                Controls.Add(fields[i]);
            }
            _top += 28;
        }
    }
}
