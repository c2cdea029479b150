/*
 * Builds an email message from user input: a title, a body, a sender address, an SMTP login and
 * password, two transport check boxes and a list of attached files read fully into memory. The
 * constructor creates the controls, fills three indexed helper lists and then gives each entry its
 * localized Value. The Load handler sets the label texts, gives the name column an
 * extension-to-icon mapper and creates an empty attachment list. The add and delete paths
 * (buttons, context menu, keys, double click) keep _attachFileList, the running byte total
 * filesSizeCount and the two summary labels in step. Save copies the control values into
 * SelectMailMessage, which the caller must assign beforehand, and closes the form with OK.
 */
namespace FormsLibrary
{
    #region Using

    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.IO;
    using FormsLibrary.Helper;
    using ObjectListViewComponent;
    using Properties;
    using DALDATIX.DataManager;
    using DALDATIX.DataManager.Common.Enums;
    using DALDATIX.DataManager.Common.Interfaces.Forms;
    using DALDATIX.DataManager.Common.Interfaces.Objects;
    using DALDATIX.DataManager.DataObjects;
    using DALDATIX.ResourceHandler;

    #endregion

    /// <summary>
    /// Форма работы с отправкой сообщения по email.
    /// </summary>
    public partial class EMailSendForm : Form, IPermissionsForm
    {
        #region instances

        /// <summary>
        /// Список файлов для вложения.
        /// </summary>
        private List<FileOpenInformations> _attachFileList;

        /// <summary>
        /// Выбранный файл.
        /// </summary>
        private FileOpenInformations _selectAttachFile;

        /// <summary>
        /// Измерение полного размера файлов.
        /// </summary>
        private int filesSizeCount = 0;

        /// <summary>
        /// Вспомогательный список данных - статусов письма.
        /// </summary>
        private readonly List<ListStatusHelper> helperStatus = new List<ListStatusHelper>();

        /// <summary>
        /// Вспомогательный список данных - типов абонентов.
        /// </summary>
        private readonly List<ListStatusHelper> helperType = new List<ListStatusHelper>();

        /// <summary>
        /// Вспомогательный список данных в типах организаций.
        /// </summary>
        private readonly List<ListStatusHelper> helperOrganizationType = new List<ListStatusHelper>();

        /// <summary>
        /// Объект - Сообщение.
        /// </summary>
        private MailMessage _mailMessage;

        #endregion

        #region Constructor

        /// <summary>
        /// Конструктор класса.
        /// </summary>
        public EMailSendForm()
        {
            // Creates the controls and wires their handlers, including the Load handler
            // GuidePitaListFrom_Load, which runs later when the form is first shown.
            InitializeComponent();
            // Must come before GetTranslite, which only walks the helper lists that Init fills; in
            // the other order those lists would still be empty and no entry would get a localized
            // Value.
            Init();

            // Установка текста на форме из ресурсов.
            GetTranslite();
        }

        #endregion

        #region Public Property

        /// <summary>
        /// Результат нажатия на кнопку ОК или Cancel.
        /// </summary>
        public Enums.ResultClick SelectResultClick { get; set; }

        /// <summary>
        /// Сообщение email в котором указывается получатель, текст и прикрепленные файлы.
        /// </summary>
        public MailMessage SelectMailMessage
        {
            // Returns the message the caller assigned; FillData writes into this same object, so
            // the caller reads the results back from its own reference.
            get
            {
                return _mailMessage;
            }

            set
            {
                // Assigning the instance already held does nothing; any other value, null
                // included, replaces the stored message.
                if (value != _mailMessage)
                {
                    _mailMessage = value;
                }
            }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Обновление данных на форме.
        /// </summary>
        public void UpdateFormData()
        {
            // Runs at the end of the Load handler, so _attachFileList stays null until the form
            // has loaded, and the add and delete handlers depend on that. Calling it again gives
            // an empty list but leaves the grid contents and filesSizeCount as they are.
            _attachFileList = new List<FileOpenInformations>();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Получение данных сообщения из исходных ресурсов.
        /// </summary>
        /// <param name="name">Имя сообщения.</param>
        /// <returns>Данные с именем.</returns>
        private string GetMessage(string name)
        {
            // Looks the key up in the shared resource manager without the form as context; used
            // for message box texts and for the text shown when a size cannot be computed.
            return SimpleResourceManager.Current.GetString(name);
        }

        /// <summary>
        /// Получение данных элемента из исходных ресурсов.
        /// </summary>
        /// <param name="name">Имя элемента.</param>
        /// <returns>Данные с именем.</returns>
        private string GetItem(string name)
        {
            // Passes the form along with the key, so the lookup is made in the context of this
            // form; used for the label formats and the helper list values.
            return SimpleResourceManager.Current.GetString(this, name);
        }

        /// <summary>
        /// Получение текста на форме из исходных ресурсов.
        /// </summary>
        private void GetTranslite()
        {
            foreach (var item in helperStatus)
            {
                // The key is built from the entry's index, so the entry with Index 2 reads
                // "Form.EMailSendForm.Guide.Item2"; the two loops below follow the same pattern
                // with their own prefixes.
                item.Value = GetItem("Form.EMailSendForm.Guide.Item" + item.Index);
            }

            foreach (var item in helperType)
            {
                item.Value = GetItem("Form.EMailSendForm.GuideType.Item" + item.Index);
            }

            foreach (var item in helperOrganizationType)
            {
                item.Value = GetItem("Form.EMailSendForm.GuideOrganizationType.Item" + item.Index);
            }
        }

        /// <summary>
        /// Инициализация вспомогательных списков для отбора статусов.
        /// </summary>
        private void Init()
        {
            // заполним вспомогательную коллекцию для статусов.
            for (int i = 0; i < 3; i++)
            {
                // Adds three status entries with Index 0 to 2, named GuideItem0 to GuideItem2 and
                // with StatusTextName StatusLabelGuideAmount0 to StatusLabelGuideAmount2; their
                // Value is set later in GetTranslite.
                this.helperStatus.Add(
                    new ListStatusHelper
                    {
                        Name = "GuideItem" + i,
                        Index = i,
                        StatusTextName = "StatusLabelGuideAmount" + i
                    });
            }

            // заполним вспомогательную коллекцию для типов.
            for (int i = 0; i < 3; i++)
            {
                // Adds three type entries with Index 0 to 2; unlike the status entries they get no
                // StatusTextName.
                this.helperType.Add(
                    new ListStatusHelper
                    {
                        Name = "TypeItem" + i,
                        Index = i
                    });
            }

            // заполним вспомогательную коллекцию для типов.
            for (int i = 0; i < 2; i++)
            {
                // Adds only two organization type entries, Index 0 and 1, so GetTranslite requests
                // GuideOrganizationType.Item0 and Item1 only.
                this.helperOrganizationType.Add(
                    new ListStatusHelper
                    {
                        Name = "OrgTypeItem" + i,
                        Index = i
                    });
            }
        }

        /// <summary>
        /// Заполнение данных из формы в Выбранную единицу.
        /// </summary>
        private MailMessage FillData()
        {
            // Receiver comes from the caller and passes through unchanged; every field set below
            // is overwritten with the current state of the controls.
            SelectMailMessage.Receiver = SelectMailMessage != null ? SelectMailMessage.Receiver : null;
            SelectMailMessage.Text = richTextBoxText.Text;
            SelectMailMessage.Title = richTextBoxTitle.Text;
            // Hands over the form's current attachment list, which the add and delete handlers
            // have kept in step with the grid.
            SelectMailMessage.AttachFileList = _attachFileList;
            SelectMailMessage.SenderEmail = textBoxEmailSender.Text;
            SelectMailMessage.SmtpLogin = textBoxLogin.Text;
            // The password is taken as the text box holds it, with no further processing here.
            SelectMailMessage.SmtpPassword = textBoxPass.Text;
            // Both transport check boxes start checked, as set in the designer, so unless the user
            // clears them both flags are true.
            SelectMailMessage.TransportEmail = checkBoxEmail.Checked;
            SelectMailMessage.TransportWebVELVAZO = checkBoxSendToClientApp.Checked;

            // Returns the same object the property holds; buttonSave_Click ignores the return
            // value and relies on the property.
            return SelectMailMessage;
        }

        /// <summary>
        /// Получение размера файла.
        /// </summary>
        /// <returns>Возвращает размер с подписью байты, килобайты, мегабайты,гигабайты.</returns>
        private string GetFileSize(byte[] someBytes)
        {
            // Thresholds are powers of 1024 and every test uses strict greater-than, so exactly
            // 1024 bytes shows as "1024 b" while 1025 bytes gives 1025 / 1024 = 1.00097...,
            // rounded to "1 Kb".
            string suf = "b";
            double gigabyte = 1073741824.0;
            double megabyte = 1048576.0;
            double kilobyte = 1024.0;
            // A null array gives the localized "Get.Size.Failed" text instead of a size.
            if (someBytes != null)
            {
                double dblSByte = someBytes.Length;
                // Checks go from the largest unit down, so the first threshold that is exceeded
                // decides the unit; 5,000,000 bytes is below a gigabyte, above a megabyte and
                // becomes 4.77 Mb.
                if (someBytes.Length > gigabyte)
                {
                    dblSByte = someBytes.Length / gigabyte;
                    suf = "Gb";
                }
                else if (someBytes.Length > megabyte)
                {
                    dblSByte = someBytes.Length / megabyte;
                    suf = "Mb";
                }
                else if (someBytes.Length > kilobyte)
                {
                    dblSByte = someBytes.Length / kilobyte;
                    suf = "Kb";
                }

                // Math.Round keeps two decimals and, by default, rounds halves to even; the number
                // is formatted with the current culture, so 1536 bytes prints as "1.5 Kb" or "1,5
                // Kb" depending on the decimal separator.
                return String.Format("{0} {1}", Math.Round(dblSByte, 2), suf);
            }

            return GetMessage("Get.Size.Failed");
        }

        /// <summary>
        /// Same units and thresholds as the byte-array overload, used for the running total; the
        /// int filesSizeCount converts to double, and there is no null case, so 0 prints as "0 b".
        /// For example, 3,145,728 bytes is exactly 3 × 1,048,576 and prints "3 Mb".
        /// </summary>
        private string GetFileSize(double fullSize)
        {
            string suf = "b";
            double gigabyte = 1073741824.0;
            double megabyte = 1048576.0;
            double kilobyte = 1024.0;
            var dblSByte = fullSize;
            if (fullSize > gigabyte)
            {
                dblSByte = fullSize / gigabyte;
                suf = "Gb";
            }
            else if (fullSize > megabyte)
            {
                dblSByte = fullSize / megabyte;
                suf = "Mb";
            }
            else if (fullSize > kilobyte)
            {
                dblSByte = fullSize / kilobyte;
                suf = "Kb";
            }

            return String.Format("{0} {1}", Math.Round(dblSByte, 2), suf);
        }


        /// <summary>
        /// Таблица Классов имен файлов.
        /// Здесь устанавливаем картинки, которые показывают расширения.
        /// </summary>
        private void GuidePitaListFrom_Load(object sender, EventArgs e)
        {
            // Shows the raw resource texts at first; the add and delete handlers later pass the
            // same texts through string.Format with the formatted total size and the file count.
            labelAmmountFilesSize.Text = GetItem("Form.EMailSendForm.AmountSizeFiles");
            labelFilesCount.Text = GetItem("Form.EMailSendForm.AmountFiles");
            // The returned number is an index into imageList, the grid's SmallImageList, where the
            // designer keys each index with a PNG name; several extensions share one icon, for
            // example JPG, GIF, ICO and TIF all return 16, which is keyed "BMP.png".
            olvName.ImageGetter = (row, col) =>
            {
                // Type holds the extension without its dot, and upper-casing it makes the match
                // case-insensitive, so "pdf" and "PDF" both return 24, keyed "PDF.png".
                switch (((FileOpenInformations)row).Type.ToUpper())
                {
                    case "3DF":
                        return 0;
                    case "ACS":
                        return 1;
                    // Four-letter variants reuse the icon of their three-letter form: ACSX goes
                    // with ACS, as DOCX does with DOC, PPTX with PPT and XLSX with XLS.
                    case "ACSX":
                        return 1;
                    case "ADI":
                        return 2;
                    case "APD":
                        return 3;
                    case "ARC":
                        return 4;
                    case "ART":
                        return 5;
                    case "ASP":
                        return 6;
                    case "ANI":
                        return 7;
                    case "AU":
                        return 8;
                    case "AVI":
                        return 9;
                    case "BAK":
                        return 10;
                    case "BAT":
                        return 11;
                    case "BDB":
                        return 12;
                    case "BIB":
                        return 13;
                    case "BIN":
                        return 14;
                    case "BMP":
                        return 16;
                    case "BTR":
                        return 12;
                    case "BPS":
                        return 10;
                    case "CAG":
                        return 4;
                    case "CAL":
                        return 15;
                    case "CAP":
                        return 16;
                    case "CAT":
                        return 17;
                    case "CDR":
                        return 0;
                    case "CDT":
                        return 0;
                    case "CFG":
                        return 18;
                    case "CGM":
                        return 10;
                    case "CLP":
                        return 10;
                    case "CMD":
                        return 11;
                    case "CNT":
                        return 19;
                    case "CNV":
                        return 18;
                    case "COD":
                        return 11;
                    case "COM":
                        return 20;
                    case "CPE":
                        return 21;
                    case "CPI":
                        return 22;
                    case "CPL":
                        return 0;
                    case "CPP":
                        return 23;
                    case "CPT":
                        return 16;
                    case "CRD":
                        return 8;
                    case "DAT":
                        return 11;
                    case "PDF":
                        return 24;
                    case "DBX":
                        return 12;
                    case "DEF":
                        return 11;
                    case "DEM":
                        return 11;
                    case "DFV":
                        return 3;
                    // DJVU, like other image and drawing formats in this table, is given index 16.
                    case "DJVU":
                        return 16;
                    case "DGS":
                        return 11;
                    case "DIB":
                        return 16;
                    case "DIC":
                        return 25;
                    case "DIF":
                        return 26;
                    case "DOC":
                        return 27;
                    case "DOCX":
                        return 27;
                    case "DOT":
                        return 11;
                    case "DRV":
                        return 20;
                    case "DRW":
                        return 16;
                    case "DTA":
                        return 15;
                    case "DVR":
                        return 18;
                    case "DXR":
                        return 24;
                    case "EDB":
                        return 28;
                    case "EFM":
                        return 29;
                    case "EMF":
                        return 5;
                    case "EML":
                        return 30;
                    case "ENC":
                        return 28;
                    case "EPS":
                        return 16;
                    case "ERR":
                        return 31;
                    case "EXE":
                        return 20;
                    case "FAX":
                        return 32;
                    case "FLR":
                        return 33;
                    case "FLT":
                        return 34;
                    case "FNT":
                        return 35;
                    case "FON":
                        return 36;
                    case "FRM":
                        return 37;
                    case "GEM":
                        return 16;
                    case "GID":
                        return 19;
                    case "GIF":
                        return 16;
                    case "GLY":
                        return 19;
                    case "GRF":
                        return 16;
                    case "GRP":
                        return 38;
                    case "HLP":
                        return 19;
                    case "HTM":
                        return 39;
                    case "HTML":
                        return 39;
                    case "HYP":
                        return 4;
                    case "ICE":
                        return 4;
                    case "ICO":
                        return 16;
                    case "IMG":
                        return 16;
                    case "INC":
                        return 10;
                    case "IND":
                        return 10;
                    case "INF":
                        return 10;
                    case "INI":
                        return 10;
                    case "JPEG":
                        return 16;
                    case "JPG":
                        return 16;
                    case "KBD":
                        return 40;
                    case "KEY":
                        return 40;
                    case "LBL":
                        return 41;
                    case "LBR":
                        return 42;
                    case "LES":
                        return 19;
                    case "LET":
                        return 30;
                    case "LEX":
                        return 10;
                    case "LIB":
                        return 42;
                    case "LNK":
                        return 38;
                    case "LOG":
                        return 10;
                    case "LHZ":
                        return 4;
                    case "LZX":
                        return 4;
                    case "MAC":
                        return 43;
                    case "MAI":
                        return 30;
                    case "MAN":
                        return 19;
                    case "MAT":
                        return 8;
                    case "MAX":
                        return 0;
                    case "MCI":
                        return 6;
                    case "MDB":
                        return 12;
                    case "MDF":
                        return 20;
                    case "ME":
                        return 28;
                    case "MES":
                        return 8;
                    case "MET":
                        return 10;
                    case "MIC":
                        return 16;
                    case "MID":
                        return 8;
                    case "MOV":
                        return 9;
                    case "MP2":
                        return 8;
                    case "MP3":
                        return 8;
                    case "MPA":
                        return 8;
                    case "MPG":
                        return 8;
                    case "MRB":
                        return 19;
                    case "MSP":
                        return 16;
                    case "MTM":
                        return 8;
                    case "NDX":
                        return 10;
                    case "NEW":
                        return 44;
                    case "OLD":
                        return 45;
                    case "OPT":
                        return 20;
                    case "ORI":
                        return 46;
                    case "OUT":
                        return 47;
                    case "OVL":
                        return 20;
                    case "OVR":
                        return 20;
                    case "PAK":
                        return 4;
                    case "PAT":
                        return 10;
                    case "PBM":
                        return 16;
                    case "PCX":
                        return 16;
                    case "PHO":
                        return 36;
                    case "PIF":
                        return 10;
                    case "PLY":
                        return 48;
                    case "PPM":
                        return 16;
                    case "PPC":
                        return 48;
                    case "PPT":
                        return 49;
                    case "PPTX":
                        return 49;
                    case "PPD":
                        return 3;
                    case "PRD":
                        return 3;
                    case "PRN":
                        return 3;
                    case "PRO":
                        return 50;
                    case "PRT":
                        return 3;
                    case "PSD":
                        return 16;
                    case "PUB":
                        return 51;
                    case "PUBX":
                        return 51;
                    case "RA":
                        return 8;
                    case "RAM":
                        return 8;
                    case "REC":
                        return 52;
                    case "REF":
                        return 10;
                    case "RES":
                        return 10;
                    case "RI":
                        return 10;
                    case "RLE":
                        return 16;
                    case "RTF":
                        return 10;
                    case "SAF":
                        return 4;
                    case "SCR":
                        return 16;
                    case "SDF":
                        return 10;
                    case "SWF":
                        return 53;
                    case "SEA":
                        return 4;
                    case "SHW":
                        return 16;
                    case "SIG":
                        return 30;
                    case "SLD":
                        return 16;
                    case "SMP":
                        return 10;
                    case "SND":
                        return 8;
                    case "SOL":
                        return 10;
                    case "SPL":
                        return 10;
                    case "SRC":
                        return 10;
                    case "SRP":
                        return 10;
                    case "STY":
                        return 10;
                    case "SVD":
                        return 10;
                    case "SWP":
                        return 10;
                    case "SYL":
                        return 10;
                    case "SYM":
                        return 35;
                    case "SYN":
                        return 35;
                    case "SYS":
                        return 10;
                    case "TAR":
                        return 4;
                    case "TBL":
                        return 54;
                    case "TBS":
                        return 27;
                    case "TBSX":
                        return 27;
                    case "THS":
                        return 180;
                    case "TIF":
                        return 16;
                    case "TIFF":
                        return 16;
                    case "TLX":
                        return 9;
                    case "TMP":
                        return 10;
                    case "TPM":
                        return 10;
                    case "TST":
                        return 10;
                    case "TUT":
                        return 19;
                    case "TXT":
                        return 10;
                    case "VBS":
                        return 9;
                    case "VID":
                        return 9;
                    case "WAB":
                        return 55;
                    case "WAV":
                        return 8;
                    case "WB2":
                        return 10;
                    case "WDB":
                        return 12;
                    case "WKS":
                        return 54;
                    case "WK4":
                        return 10;
                    case "WMF":
                        return 16;
                    case "WPD":
                        return 3;
                    case "WPS":
                        return 10;
                    case "XLA":
                        return 56;
                    case "XLC":
                        return 56;
                    case "XLK":
                        return 56;
                    case "XLM":
                        return 56;
                    case "XLS":
                        // XLS and every XL variant listed here, with or without a trailing X,
                        // return 56, the last index keyed in the designer, "XLS.png".
                        return 56;
                    case "XLSX":
                        return 56;
                    case "XLT":
                        return 56;
                    case "XLAX":
                        return 56;
                    case "XLCX":
                        return 56;
                    case "XLKX":
                        return 56;
                    case "XLMX":
                        return 56;
                    case "XLTX":
                        return 56;
                    case "ZIP":
                        return 4;
                    case "ZOO":
                        return 4;
                    default:
                        // Any extension not listed, and a file with no extension (Type is then
                        // empty), gets index 10, keyed "BAK.png" in the designer.
                        return 10;//Default
                }
            };

            // Called last so the attachment list exists before the user can trigger any add or
            // delete.
            UpdateFormData();
        }

        /// <summary>
        /// Выбранный файл.
        /// </summary>
        private void objectListViewSelectFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a non-null selection is stored; clearing the selection leaves _selectAttachFile
            // on the last file chosen, and the delete handler acts on that stored file.
            if (objectListViewSelectFiles.SelectedObject != null)
            {
                _selectAttachFile = (FileOpenInformations)objectListViewSelectFiles.SelectedObject;
            }
        }

        /// <summary>
        /// Удалить или добавить выбранное событие по нажатию клавиши клавиатуры.
        /// </summary>
        /// <param name="sender">Объект.</param>
        /// <param name="e">Параметры клавиатуры.</param>
        private void objectListViewSelectFiles_KeyUp(object sender, KeyEventArgs e)
        {
            // Или добавим если нажимается клавиша пробел или сложение.
            if (e.KeyCode == Keys.Add || e.KeyCode == Keys.Space)
            {
                // Plus on the numeric keypad or Space opens the same multi-select dialog as the
                // add button; the two key checks are independent, and a key matches at most one of
                // them.
                buttonFileAddToList_Click(this, EventArgs.Empty);
            }

            // Или удалим если нажимается клавиша удалить или BackSpace.
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                // Delete or Backspace goes through the delete handler, which asks for confirmation
                // first.
                buttonFileDeleteInList_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Добавить выбранное событие по нажатию клавиши двойным кликом мыши.
        /// </summary>
        /// <param name="sender">Объект.</param>
        /// <param name="e">Параметры клавиши мыши.</param>
        private void objectListViewSelectFiles_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double click anywhere on the grid opens the add dialog; it does not open the
            // clicked file.
            buttonFileAddToList_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Добавление файла к списку файлов.
        /// </summary>
        private void buttonFileAddToList_Click(object sender, EventArgs e)
        {
            // Multiple selection is allowed; if the dialog is not confirmed with OK, nothing in
            // the list, the total or the labels changes.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Multiselect = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                foreach (var fullFileName in openFileDialog1.FileNames)
                {
                    var file = new FileOpenInformations();
                    var fileInfo = new FileInfo(fullFileName);

                        byte[] fileBytes = null;
                        // The whole file is read into memory, and these bytes give the shown size,
                        // the running total and the data attached to the message.
                        using (BinaryReader b = new BinaryReader(File.OpenRead(fullFileName)))
                        {
                            fileBytes = b.ReadBytes((int)b.BaseStream.Length);
                        }
                    if (fileInfo.DirectoryName != null)
                    {
                        // For "C:\Docs\report.pdf", DirectoryName is "C:\Docs" (7 characters), so
                        // the substring is "\report.pdf"; removing ".pdf" and then the backslash
                        // leaves "report". For a file in a drive root, DirectoryName "C:\" already
                        // ends with the separator.
                        file.Name = fullFileName.Substring(fileInfo.DirectoryName.Length);
                        file.Name = file.Name.Substring(0, file.Name.Length - fileInfo.Extension.Length).Replace("\\", "");
                        // Stores only the folder, shown in the last column, while FullFilePathName
                        // keeps the complete path.
                        file.FilePathName = fileInfo.DirectoryName;
                        file.FullFilePathName = fullFileName;
                    }

                    // Extension includes its leading dot, so ".pdf" becomes "pdf"; a file with no
                    // extension gets an empty Type and the default icon.
                    file.Type = fileInfo.Extension.Replace(".", "");
                    // The "DateCreate" column is filled from the last write time, not the creation
                    // time.
                    file.DateCreate = fileInfo.LastWriteTime;
                    file.Size = GetFileSize(fileBytes);
                    file.Bytes = fileBytes;
                    // Running total in bytes across all files added so far; the delete handler
                    // subtracts from the same field.
                    filesSizeCount += fileBytes.Length;
                    // Choosing a file already in the list adds a second entry and counts its bytes
                    // again.
                    _attachFileList.Add(file);
                }

                // The grid is cleared and rebuilt from the whole list after each batch, rather
                // than appending only the new rows.
                objectListViewSelectFiles.ClearObjects();
                objectListViewSelectFiles.SetObjects(_attachFileList);
                // The resource text is used as a format string: its placeholder receives the
                // human-readable total, and the line below receives the file count.
                labelAmmountFilesSize.Text = string.Format(GetItem("Form.EMailSendForm.AmountSizeFiles"), GetFileSize(filesSizeCount));
                labelFilesCount.Text = string.Format(GetItem("Form.EMailSendForm.AmountFiles"), _attachFileList.Count);
            }
        }

        /// <summary>
        /// Удаление файла из списка файлов.
        /// </summary>
        private void buttonFileDeleteInList_Click(object sender, EventArgs e)
        {
            // The delete target is the file stored by the selection handler; with none stored, an
            // informational message is shown and nothing changes.
            if (_selectAttachFile != null)
            {
                if (MessageBox.Show(GetMessage("Delete.List.Confirmation"),
                    GetMessage("Confirmation"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // List.Remove drops only the first entry equal to the stored file, so if the
                    // same file was added twice one copy remains.
                    _attachFileList.Remove(_selectAttachFile);
                    // Subtracts the removed file's byte count so the total matches the files still
                    // listed.
                    filesSizeCount -= _selectAttachFile.Bytes.Length;
                    // Cleared so a second delete without a new selection reaches the informational
                    // message instead of removing again.
                    _selectAttachFile = null;

                    objectListViewSelectFiles.ClearObjects();
                    objectListViewSelectFiles.SetObjects(_attachFileList);
                    labelAmmountFilesSize.Text = string.Format(GetItem("Form.EMailSendForm.AmountSizeFiles"), GetFileSize(filesSizeCount));
                    labelFilesCount.Text = string.Format(GetItem("Form.EMailSendForm.AmountFiles"), _attachFileList.Count);
                    // After the rebuild the last remaining row is selected; with an empty list
                    // nothing is selected.
                    if (objectListViewSelectFiles.Items.Count > 0)
                    {
                        objectListViewSelectFiles.SelectedIndex = objectListViewSelectFiles.Items.Count - 1;
                    }
                }
            }
            else
            {
                MessageBox.Show(GetMessage("Delete.List.Operation.Cancel"), GetMessage("Title.Operation.Cancel"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Событие - кнопка все ок.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Runs only on this path; Enter also reaches it because the button is the form's
            // AcceptButton. Cancel has DialogResult Cancel and closes without FillData, so the
            // message object is left unchanged.
            FillData();
            // Setting DialogResult closes a form shown modally and returns OK to the caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Установка прав доступа для формы.
        /// </summary>
        /// <param name="role">Роли прав доступа.</param>
        /// <param name="moduleName">Модули прав доступа.</param>
        public void SetPermissions(ModuleRole role, string moduleName)
        {
        }

        /// <summary>
        /// Вывод инструкции.
        /// </summary>
        private void EMailSendForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // F1 and the help button share RunHelp, so both open the same help entry.
            RunHelp();
        }

        /// <summary>
        /// Событие на кнопку вызова справки.
        /// </summary>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            RunHelp();
        }

        /// <summary>
        /// Организация вызова справки.
        /// </summary>
        private void RunHelp()
        {
            // Passes this form and the key "EMailSendForm" to the shared help helper.
            ShowHelpInfo.GetHelp(this, "EMailSendForm");
        }

        /// <summary>
        /// This handler and the empty ones below are wired to label clicks and text box changes in
        /// the designer; removing any of them also requires removing its subscription there, or the
        /// designer code will not compile.
        /// </summary>
        private void label3_Click(object sender, EventArgs e)
        {

        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void textBoxPass_TextChanged(object sender, EventArgs e)
        {

        }

        private void textBoxEmailSender_TextChanged(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }
        #endregion
    }
}
