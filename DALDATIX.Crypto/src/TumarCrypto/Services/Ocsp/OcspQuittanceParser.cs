/*
 * Reads a status digit from quittance HTML. It splits on the dashed list-item separator and turns
 * each list item of the second part into its own line. From the second line it takes the text
 * after the first colon and parses that text's first non-space character. Only Status is set, and
 * -1 when that character is not a digit.
 */
namespace DALDATIX.Crypto.TumarCrypto.Services.Ocsp {
    using Enums;

    internal class OcspQuittanceParser : QuittanceParser{
        public override Quittance Parse(string quittanceHtml) {
            var result = new OcspQuittance();
            var quittanceParts = quittanceHtml.Split(new string[] { "<li>------------------------------------.</li>" }, System.StringSplitOptions.RemoveEmptyEntries);
            if (quittanceParts.Length == 0) {
                throw new System.Exception("Ошибка получения квитанции");
            }
            quittanceParts[1] = quittanceParts[1].Replace("\r\n", string.Empty).Replace("<li>", "\n").Replace("</li>", "\n");
            var qittanceStatuses = quittanceParts[1].Split(new[] { "\n" }, System.StringSplitOptions.RemoveEmptyEntries);
            var quittanceStatus = qittanceStatuses[1].Split(new[] { ":" }, System.StringSplitOptions.None);
            
            int value;
            // Only one character is parsed, so " 12" gives 1 and " x" gives -1.
            if (!int.TryParse(quittanceStatus[1].Trim()[0].ToString(), out value)) {
                value = -1;
            }
            result.Status = value;
            return result;
        }
    }
}
