/*
 * Lazily builds and then answers lookups over system directory decodings for an FM1 revision. The
 * first call to any lookup method fetches every directory listed by the revision through the
 * directory service, groups the values by data code and keeps them for all later calls. The two
 * GetDirectoryValue overloads return a short name found by analytic code or by extra code, with an
 * optional localized not-found fallback. GetDirectoryCode does the reverse, mapping an extra code
 * back to its analytic code.
 */
using System.Collections.Generic;
using System.Linq;

namespace DALDATIX.Core.PL.Utils
{
    /// <summary>
    /// Cache che contiene le decodifiche delle tabelle di sistema utilizzate in FM1
    /// </summary>
    public class FM1DirectriesValuesCache
    {
        private readonly DALDATIX.Core.Common.DAL.IDirectoryService _directoryService;
        private readonly DALDATIX.Core.Common.BL.Models.FM1Revision _fm1Revision;

        /// <summary>
        /// Localized not-found text, resolved once in the constructor with the UI culture current
        /// at that moment.
        /// </summary>
        private readonly string _directoryValueNotFound;
        /// <summary>
        /// Stays null until the first lookup. It then maps each data code to the directory values
        /// carrying that code.
        /// </summary>
        private Dictionary<long, List<Common.BL.Models.DirectoryValue>> dirValues;

        /// <summary>
        /// Costruttore con parametri
        /// </summary>
        /// <param name="directoryService"></param>
        /// <param name="fm1Revision"></param>
        public FM1DirectriesValuesCache(Common.DAL.IDirectoryService directoryService, Common.BL.Models.FM1Revision fm1Revision)
        {
            _directoryService = directoryService;
            _fm1Revision = fm1Revision;

            string directoryValueNotFound;
            // Looks up the resource key DirectoryValue.NotFound in this assembly's Resources,
            // using the current thread's UI culture.
            new WPFLocalizeExtension.Extensions.LocTextExtension(string.Format("{0}:Resources:{1}", DALDATIX.Core.Utils.Utility.GetShortAssemblyName(typeof(FM1DirectriesValuesCache)), "DirectoryValue.NotFound")).ResolveLocalizedValue(out directoryValueNotFound, System.Threading.Thread.CurrentThread.CurrentUICulture);
            _directoryValueNotFound = directoryValueNotFound;
        }
        
        /// <summary>
        /// Recupera la descrizione breve di una decodo rifrendosi alla tabella di sitema
        /// </summary>
        /// <param name="dataCode">Tabella di decode</param>
        /// <param name="analyticCode">Codice del decode da cercare</param>
        /// <param name="useNotFound"></param>
        public string GetDirectoryValue(Common.BL.Models.DirectoryDataCode dataCode, long analyticCode, bool useNotFound = true)
        {
            // Loads and groups the values only once. Every later lookup, through any of the three
            // methods, reuses this dictionary.
            if (dirValues == null)
                dirValues = _directoryService.GetDirectoriesValues(_fm1Revision.GetAllDirectory().Select(x => x.AnalyticType))
                    .SelectMany(x => x.Value)
                    .GroupBy(x => x.DataCode, (l, values) => new { key = l, value = values })
                    .ToDictionary(x => x.key, x => new List<Common.BL.Models.DirectoryValue>(x.value));

            string directoryValue = null;
            // An unknown data code leaves the result null, so the fallback below still applies.
            if (dirValues.ContainsKey((long)dataCode))
            {
                List<Common.BL.Models.DirectoryValue> values = dirValues[(long)dataCode];
                // SingleOrDefault yields null when nothing matches, and throws
                // InvalidOperationException when two or more values share the analytic code.
                directoryValue = values.Where(v => v.AnalyticCode == analyticCode)
                    .Select(v => v.ShortName).SingleOrDefault();
            }

            // An empty short name also triggers the fallback. For example, a missing code 42
            // returns "42 - " followed by the localized text. When useNotFound is false, the
            // result stays null or empty.
            if (useNotFound && string.IsNullOrEmpty(directoryValue))
                directoryValue = string.Format("{0} - {1}", analyticCode, _directoryValueNotFound);

            return directoryValue;
        }

        /// <summary>
        /// Recupera la descrizione breve di una decodo rifrendosi alla tabella di sitema
        /// </summary>
        /// <param name="dataCode">Tabella di decode</param>
        /// <param name="extraCode">Codice del decode da cercare</param>
        /// <param name="useNotFound"></param>
        public string GetDirectoryValue(Common.BL.Models.DirectoryDataCode dataCode, string extraCode, bool useNotFound = true)
        {
            if (dirValues == null)
                dirValues = _directoryService.GetDirectoriesValues(_fm1Revision.GetAllDirectory().Select(x => x.AnalyticType))
                    .SelectMany(x => x.Value)
                    .GroupBy(x => x.DataCode, (l, values) => new { key = l, value = values })
                    .ToDictionary(x => x.key, x => new List<Common.BL.Models.DirectoryValue>(x.value));

            string directoryValue = null;
            if (dirValues.ContainsKey((long)dataCode))
            {
                List<Common.BL.Models.DirectoryValue> values = dirValues[(long)dataCode];
                // Extra codes are compared with ordinal string equality, so a null extraCode
                // matches only values whose ExtraCode is also null.
                directoryValue = values.Where(v => v.ExtraCode == extraCode)
                    .Select(v => v.ShortName).SingleOrDefault();
            }

            if (useNotFound && string.IsNullOrEmpty(directoryValue))
                directoryValue = string.Format("{0} - {1}", extraCode, _directoryValueNotFound);

            return directoryValue;
        }

        /// <summary>
        /// Recupera il codice di una tabella di sistema
        /// </summary>
        /// <param name="dataCode">Tabella di decode</param>
        /// <param name="extraCode">Codice del decode da cercare</param>
        public long GetDirectoryCode(Common.BL.Models.DirectoryDataCode dataCode, string extraCode)
        {
            // Uses the same lazy load as the GetDirectoryValue overloads, so whichever method is
            // called first fills the cache.
            if (dirValues == null)
                dirValues = _directoryService.GetDirectoriesValues(_fm1Revision.GetAllDirectory().Select(x => x.AnalyticType))
                    .SelectMany(x => x.Value)
                    .GroupBy(x => x.DataCode, (l, values) => new { key = l, value = values })
                    .ToDictionary(x => x.key, x => new List<Common.BL.Models.DirectoryValue>(x.value));

            // Returns 0 both when the data code is unknown and when no value has this extra code,
            // so callers cannot tell those two cases apart.
            long directoryValue = 0L;
            if (dirValues.ContainsKey((long)dataCode))
            {
                List<Common.BL.Models.DirectoryValue> values = dirValues[(long)dataCode];
                // Throws InvalidOperationException if two or more values in the table share the
                // extra code.
                directoryValue = values.Where(v => v.ExtraCode == extraCode)
                    .Select(v => v.AnalyticCode).SingleOrDefault();
            }
            return directoryValue;
        }
    }
}
