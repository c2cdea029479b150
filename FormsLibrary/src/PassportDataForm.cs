/*
 * Edits an organisation passport held in _passport. LoadPassportDataToForm copies it into the
 * controls, and GetFormData writes the controls back into that same object. Lookup lists come from
 * getter delegates and the directory service, and they must be bound before a passport is loaded,
 * because loading selects existing items by ID. The address combos form a chain: picking an area
 * reloads districts and clears cities, and picking a district reloads cities. Saving hands the
 * passport to SavePassportRequest handlers and reads their verdict back from the event args.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.Common.DAL;
using DALDATIX.CustomControls;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using FormsLibrary.Helper;
using FormsLibrary.Interfaces;

namespace FormsLibrary
{
    /// <summary>
    /// Паспорт организации: реквизиты, адрес по КАТО, руководитель и его документ.
    /// «Сохранить» передаёт паспорт обработчику SavePassportRequest; «Зарегистрировать» сначала
    /// сохраняет без сообщения и, если сохранение прошло, поднимает PassportDataFormRegistration.
    /// </summary>
    public class PassportDataForm : Form, IPassportDataForm
    {
        /// <summary>
        /// Passed as the language argument to every KatoDataItemGetter call.
        /// </summary>
        private const int Russian = 1;
        private readonly IDirectoryService _directoryService;
        private IPassport _passport;
        /// <summary>
        /// Holds the next free Top for the left (0) and right (1) column of rows. AddRow advances
        /// each by 27 pixels, and the buttons are placed below the taller column.
        /// </summary>
        private readonly int[] _top = { 10, 10 };

        /// <summary>
        /// Field initializers run before the constructor body, so these controls already exist when
        /// AddRow positions them.
        /// </summary>
        private readonly ComboBox comboBoxVelvazoCode = Combo(), comboBoxOrganisationType = Combo(), comboBoxOked = Combo(),
            comboBoxArea = Combo(), comboBoxDistrict = Combo(), comboBoxCity = Combo(), comboBoxDocType = Combo();
        private readonly TextBox textBoxMainCode = new TextBox(), textBoxTaxCode = new TextBox(), textBoxOkpo = new TextBox(),
            textBoxFullName = new TextBox(), textBoxShortName = new TextBox(), textBoxRegistrationNumber = new TextBox(),
            textBoxOrganisationRegistered = new TextBox(), textBoxPostIndex = new TextBox(), textBoxStreet = new TextBox(),
            textBoxHouse = new TextBox(), textBoxOffice = new TextBox(), textBoxDirectory = new TextBox(), textBoxNameFasti = new TextBox(),
            textBoxBik = new TextBox(), textBoxIpSurname = new TextBox(), textBoxIpName = new TextBox(), textBoxIpMiddleName = new TextBox(),
            textBoxDocNumber = new TextBox(), textBoxDocSeries = new TextBox(), textBoxDocIssued = new TextBox();
        private readonly NullableDateTimePicker registrationDate = DatePicker(), docDate = DatePicker();

        public PassportDataForm(IDirectoryService directoryService)
        {
            _directoryService = directoryService;
            AddRow(0, "Код субъекта:", comboBoxVelvazoCode);
            AddRow(0, "БИН:", textBoxMainCode);
            AddRow(0, "РНН:", textBoxTaxCode);
            AddRow(0, "ОКПО:", textBoxOkpo);
            AddRow(0, "ОКЭД:", comboBoxOked);
            AddRow(0, "Полное наименование:", textBoxFullName);
            AddRow(0, "Краткое наименование:", textBoxShortName);
            AddRow(0, "Форма организации:", comboBoxOrganisationType);
            AddRow(0, "Дата регистрации:", registrationDate);
            AddRow(0, "Номер регистрации:", textBoxRegistrationNumber);
            AddRow(0, "Кем зарегистрирована:", textBoxOrganisationRegistered);
            AddRow(0, "Руководитель:", textBoxDirectory);
            AddRow(0, "Имя в системе Фасти:", textBoxNameFasti);
            AddRow(0, "БИК:", textBoxBik);
            AddRow(1, "Область:", comboBoxArea);
            AddRow(1, "Район:", comboBoxDistrict);
            AddRow(1, "Населённый пункт:", comboBoxCity);
            AddRow(1, "Улица:", textBoxStreet);
            AddRow(1, "Дом:", textBoxHouse);
            AddRow(1, "Офис:", textBoxOffice);
            AddRow(1, "Индекс:", textBoxPostIndex);
            AddRow(1, "Фамилия ИП:", textBoxIpSurname);
            AddRow(1, "Имя ИП:", textBoxIpName);
            AddRow(1, "Отчество ИП:", textBoxIpMiddleName);
            AddRow(1, "Вид документа:", comboBoxDocType);
            AddRow(1, "Номер документа:", textBoxDocNumber);
            AddRow(1, "Серия документа:", textBoxDocSeries);
            AddRow(1, "Кем выдан:", textBoxDocIssued);
            AddRow(1, "Дата выдачи:", docDate);
            // SelectionChangeCommitted fires only on a user's choice, not when Select sets
            // SelectedItem in code. Loading a passport therefore does not cascade through these
            // handlers, and LoadPassportDataToForm calls BindKato itself.
            comboBoxArea.SelectionChangeCommitted += (s, e) => BindKato(comboBoxDistrict, AteType.District, comboBoxArea);
            comboBoxDistrict.SelectionChangeCommitted += (s, e) => BindKato(comboBoxCity, AteType.City, comboBoxDistrict);
            // The left column has 14 rows and the right has 15, so _top ends at 10+14*27=388 and
            // 10+15*27=415. The buttons then sit at 423, and the client height is 458.
            var top = Math.Max(_top[0], _top[1]) + 8;
            var buttonSave = new Button { Text = "Сохранить", Left = 500, Top = top, Width = 100 };
            var buttonRegistration = new Button { Text = "Зарегистрировать", Left = 606, Top = top, Width = 130 };
            var buttonClose = new Button { Text = "Закрыть", Left = 742, Top = top, Width = 100 };
            buttonSave.Click += (s, e) => Save(true);
            // Registration saves with isMessage false, and raises PassportDataFormRegistration
            // only when Save returns true, meaning no handler set Result to -1.
            buttonRegistration.Click += (s, e) => { if (Save(false)) PassportDataFormRegistration?.Invoke(this, EventArgs.Empty); };
            buttonClose.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { buttonSave, buttonRegistration, buttonClose });
            Text = "Паспорт организации";
            ClientSize = new System.Drawing.Size(852, top + 35);
        }

        public event PassportSaveEventHandler SavePassportRequest;
        public event EventHandler PassportDataFormRegistration;

        public PassportDataFormDirectoryItemGetter DirectoryItemGetter { get; set; }
        public PassportDataFormDirectoryItemGetter OrganisationTypeFormItemGetter { get; set; }
        public PassportDataFormDirectoryItemGetter DocTypeFormItemGetter { get; set; }
        public KatoDataItemGetter KatoDataItemGetter { get; set; }

        /// <summary>
        /// Паспорт с данными из полей формы.
        /// </summary>
        public IPassport Passport
        {
            // Every read writes the current control values into _passport and returns that same
            // object. The getter therefore has side effects, and it returns null until a passport
            // has been loaded.
            get { return GetFormData(); }
        }

        public void BindVelvazoCodes() { Bind(comboBoxVelvazoCode, DirectoryItemGetter); }
        public void BindOrganisationType() { Bind(comboBoxOrganisationType, OrganisationTypeFormItemGetter); }
        public void BindDocTypes() { Bind(comboBoxDocType, DocTypeFormItemGetter); }

        public void BindArea()
        {
            // Areas have no parent, so null is passed as the parent ID. A missing getter leaves
            // the box empty.
            SetItems(comboBoxArea, KatoDataItemGetter != null ? KatoDataItemGetter(AteType.Area, Russian, null) : null);
        }

        public void BindOked()
        {
            // OKED items are DirectoryValue objects rather than IStaticDirectoryItem. They are
            // therefore matched by AnalyticCode when loading and read directly when saving,
            // instead of going through Select and SelectedId.
            comboBoxOked.DisplayMember = "Name";
            comboBoxOked.Items.Clear();
            comboBoxOked.Items.AddRange(_directoryService.GetDirectoryUnionValues(DirectoryDataCode.OKED).Cast<object>().ToArray());
        }

        public void LoadPassportDataToForm(IPassport passport)
        {
            // The passport is stored even when it is null, and later Passport reads and saves then
            // yield null.
            _passport = passport;
            if (passport == null) return;
            Select(comboBoxVelvazoCode, passport.VelvazoCode);
            textBoxMainCode.Text = passport.MainCode;
            textBoxTaxCode.Text = passport.TaxCode;
            textBoxOkpo.Text = passport.Okpo;
            // If no item matches the code, SelectedItem becomes null and the box shows nothing.
            comboBoxOked.SelectedItem = comboBoxOked.Items.Cast<DirectoryValue>().FirstOrDefault(v => v.AnalyticCode == passport.OkedCode);
            textBoxFullName.Text = passport.FullName;
            textBoxShortName.Text = passport.ShortName;
            Select(comboBoxOrganisationType, passport.OrganisationFormType);
            registrationDate.Value = passport.RegistrationDate;
            textBoxRegistrationNumber.Text = passport.RegistrationNumber;
            textBoxOrganisationRegistered.Text = passport.OrganisationRegistered;
            textBoxDirectory.Text = passport.Directory;
            textBoxNameFasti.Text = passport.NameFasti;
            textBoxBik.Text = passport.BIK;
            // Order matters here. The area is selected before districts are loaded for it, and the
            // district before cities; swapping these lines would bind children to the previous
            // parent. Loading districts also clears cities, which are then reloaded.
            Select(comboBoxArea, passport.AreaId);
            BindKato(comboBoxDistrict, AteType.District, comboBoxArea);
            Select(comboBoxDistrict, passport.DistrictId);
            BindKato(comboBoxCity, AteType.City, comboBoxDistrict);
            Select(comboBoxCity, passport.CityId);
            textBoxStreet.Text = passport.Street;
            textBoxHouse.Text = passport.House;
            textBoxOffice.Text = passport.Office;
            textBoxPostIndex.Text = passport.PostIndex;
            textBoxIpSurname.Text = passport.IpSurname;
            textBoxIpName.Text = passport.IpName;
            textBoxIpMiddleName.Text = passport.IpMiddleName;
            Select(comboBoxDocType, passport.DocType);
            textBoxDocNumber.Text = passport.DocNumber;
            textBoxDocSeries.Text = passport.DocSeries;
            textBoxDocIssued.Text = passport.DocIssued;
            docDate.Value = passport.DocDate;
        }

        private IPassport GetFormData()
        {
            if (_passport == null) return null;
            // Lookup IDs come from the selected item, so a combo with no selection writes null.
            _passport.VelvazoCode = SelectedId(comboBoxVelvazoCode);
            _passport.MainCode = textBoxMainCode.Text;
            _passport.TaxCode = textBoxTaxCode.Text;
            _passport.Okpo = textBoxOkpo.Text;
            var oked = comboBoxOked.SelectedItem as DirectoryValue;
            // With no OKED selected, the three OKED fields keep their previous values rather than
            // being cleared.
            if (oked != null)
            {
                _passport.OkedCode = (int) oked.AnalyticCode;
                _passport.Oked = oked.Name;
                _passport.OkedAt = (int) oked.AnalyticType;
            }
            _passport.FullName = textBoxFullName.Text;
            _passport.ShortName = textBoxShortName.Text;
            _passport.OrganisationFormType = SelectedId(comboBoxOrganisationType);
            _passport.RegistrationDate = registrationDate.Value;
            _passport.RegistrationNumber = textBoxRegistrationNumber.Text;
            _passport.OrganisationRegistered = textBoxOrganisationRegistered.Text;
            _passport.Directory = textBoxDirectory.Text;
            _passport.NameFasti = textBoxNameFasti.Text;
            _passport.BIK = textBoxBik.Text;
            _passport.AreaId = SelectedId(comboBoxArea);
            // Both the ID and the displayed text are written for each address level, so the
            // passport carries the names exactly as the combos show them.
            _passport.Area = comboBoxArea.Text;
            _passport.DistrictId = SelectedId(comboBoxDistrict);
            _passport.District = comboBoxDistrict.Text;
            _passport.CityId = SelectedId(comboBoxCity);
            _passport.City = comboBoxCity.Text;
            _passport.Street = textBoxStreet.Text;
            _passport.House = textBoxHouse.Text;
            _passport.Office = textBoxOffice.Text;
            _passport.PostIndex = textBoxPostIndex.Text;
            _passport.IpSurname = textBoxIpSurname.Text;
            _passport.IpName = textBoxIpName.Text;
            _passport.IpMiddleName = textBoxIpMiddleName.Text;
            _passport.DocType = SelectedId(comboBoxDocType);
            _passport.DocNumber = textBoxDocNumber.Text;
            _passport.DocSeries = textBoxDocSeries.Text;
            _passport.DocIssued = textBoxDocIssued.Text;
            _passport.DocDate = docDate.Value;
            return _passport;
        }

        /// <summary>
        /// True, если обработчик сохранения не сообщил об ошибке (Result = -1).
        /// </summary>
        private bool Save(bool isMessage)
        {
            // GetFormData runs first, so handlers receive the passport already updated from the
            // controls. It is null when nothing was loaded.
            var args = new PassportSaveEventArgs(GetFormData(), isMessage);
            SavePassportRequest?.Invoke(this, args);
            // Result is read after all handlers have run. Any value other than -1 counts as
            // success, including the starting value when there is no subscriber.
            return args.Result != -1;
        }

        private void BindKato(ComboBox target, AteType type, ComboBox parent)
        {
            // A parent with no selection yields a null ID, and the child list is emptied rather
            // than loaded.
            var parentId = SelectedId(parent);
            SetItems(target, KatoDataItemGetter != null && parentId != null ? KatoDataItemGetter(type, Russian, parentId) : null);
            // Reloading districts invalidates any city, so cities are emptied too. Reloading
            // cities clears nothing else.
            if (target == comboBoxDistrict) SetItems(comboBoxCity, null);
        }

        private static void Bind(ComboBox combo, PassportDataFormDirectoryItemGetter getter)
        {
            SetItems(combo, getter != null ? getter() : null);
        }

        private static void SetItems(ComboBox combo, List<IStaticDirectoryItem> items)
        {
            // DisplayMember is set on every call, so the Name property is shown whatever the box
            // held before.
            combo.DisplayMember = "Name";
            combo.Items.Clear();
            // A null list leaves the box empty, which is how a missing getter or an unselected
            // parent shows.
            if (items != null) combo.Items.AddRange(items.Cast<object>().ToArray());
        }

        private static void Select(ComboBox combo, int? id)
        {
            // With no matching item, or no items at all, SelectedItem is set to null and the box
            // is cleared.
            combo.SelectedItem = combo.Items.Cast<IStaticDirectoryItem>().FirstOrDefault(i => i.ID == id);
        }

        private static int? SelectedId(ComboBox combo)
        {
            // No selection, or an item that is not an IStaticDirectoryItem, gives null.
            return (combo.SelectedItem as IStaticDirectoryItem)?.ID;
        }

        private static ComboBox Combo()
        {
            // DropDownList allows no typed text, so every value comes from the bound items.
            return new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        }

        private static NullableDateTimePicker DatePicker()
        {
            // Starts with a null Value, shown as a space, so an unset date stays null on the
            // passport.
            return new NullableDateTimePicker { Format = DateTimePickerFormat.Short, NullValue = " ", Value = null };
        }

        private void AddRow(int column, string caption, Control field)
        {
            // Column 0 starts at x 10 and column 1 at x 430. The field sits 160 pixels right of
            // its label and is 250 wide, and the label is shifted 3 pixels down to line up with
            // it.
            var left = 10 + column * 420;
            Controls.Add(new Label { Text = caption, Left = left, Top = _top[column] + 3, AutoSize = true });
            field.Left = left + 160;
            field.Top = _top[column];
            field.Width = 250;
            Controls.Add(field);
            _top[column] += 27;
        }
    }
}
