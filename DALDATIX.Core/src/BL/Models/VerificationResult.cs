using System.Collections.Generic;
using System.Diagnostics;

namespace DALDATIX.Core.BL.Models
{
    [DebuggerDisplay("Code={Code}, DataContext={DataContext}, SLKErrorDescription={SLKErrorDescription}, Description={Description}, Data={Data}")]
    public class VerificationError
    {
        /// <summary>
        /// Признак исключения SLK
        /// </summary>
        public const int SLKErrorCode = -900;

        /// <summary>
        /// Код ошибки верификации
        /// </summary>
        public long Code { get; set; }

        /// <summary>
        /// Описание кода ошибки верификации
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Детальное описание ошибки из SLK
        /// </summary>
        public string SLKErrorDescription { get; set; }

        /// <summary>
        /// Контекст данных
        /// </summary>
        public string DataContext { get; set; }

        /// <summary>
        /// Данные, вызывающие ошибку верификации
        /// </summary>
        public string Data { get; set; }

        /// <summary>
        /// Является ли ошибка ошибкой SLK
        /// </summary>
        public bool IsSLKError
        {
            get { return Code == SLKErrorCode; }
        }

        /// <summary>
        /// Получить описание для пользователя
        /// </summary>
        /// <param name="sb">Буфер для накопления описания</param>
        /// <param name="escapeForXml">Признак ESCAPE-кодирования для сообщения XML</param>
        /// <param name="cutDataSymbols">Количество символов, отображаемых от "Data"</param>
        public void GetErrorDescriptionForUser(System.Text.StringBuilder sb, uint cutDataSymbols = 30, bool escapeForXml = false)
        {
            System.Text.StringBuilder description = new System.Text.StringBuilder();

            // SLK errors use a localized format with the data and the SLK text and are never cut;
            // other errors append the data, cut to cutDataSymbols characters.
            if (IsSLKError)
            {
                string format = DAL.LocalizationService.Instance.GetString("VerificationError.MessageFormat");
                description.AppendFormat(format, Data, SLKErrorDescription);
            }
            else 
            {
                description.Append(Description);
                
                if (!string.IsNullOrEmpty(Data))
                {
                    // With the default of 30, a 40-character value shows its first 30 characters
                    // followed by "...", and a value of exactly 30 is shown whole.
                    description.AppendFormat(" для '{0}'",
                                             Data.Length > cutDataSymbols ? string.Format("{0}...", Data.Substring(0, (int)cutDataSymbols)) : Data);
                }
            }

            // Escaping is applied once to the whole built text, so the localized format and the
            // appended data are both encoded.
            if (escapeForXml)
            {
                sb.Append(Utils.Utility.XmlEncode(description.ToString()));
            }
            else
            {
                sb.Append(description);
            }
        }
    }

    [DebuggerDisplay("Successfully={Successfully}")]
    public class VerificationResult
    {
        /// <summary>
        /// Errors stays null with this constructor, so callers must check Successfully before
        /// reading Errors.
        /// </summary>
        public VerificationResult(bool result)
        {
            Successfully = result;
        }
        
        /// <summary>
        /// Passing a list always marks the result as failed, even when the list is empty.
        /// </summary>
        public VerificationResult(List<VerificationError> _errors)
        {
            Successfully = false;
            Errors = _errors;
        }
        
        public bool Successfully { get; private set; }

        public List<VerificationError> Errors { get; private set; }
    }
}
