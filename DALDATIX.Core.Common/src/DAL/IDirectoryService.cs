/*
 * Contract for reading directories, their versions and their values, flat or hierarchical, for
 * searching values, and for checking lists of directory codes or extra codes.
 */
using System.Collections.Generic;
using DALDATIX.Core.Common.BL.Models;

namespace DALDATIX.Core.Common.DAL
{
    /// <summary>
    /// Интерфейс операций со справочниками
    /// </summary>
    public interface IDirectoryService
    {
        Directory GetLatestDirectory(DirectoryDataCode dataCode);
        List<Directory> GetLatestDirectories(bool isHierarchical);
        List<Directory> GetDirectoryVersions(Directory directory);
        List<DirectoryValue> GetDirectoryValues(Directory directory);
        Dictionary<long, List<DirectoryValue>> GetDirectoriesValues(IEnumerable<long> analyticTypes);
        /// <summary>
        /// Each paired overload takes the same input either as a sequence or as inline arguments,
        /// and the result is a dictionary from each long key to a list of values.
        /// </summary>
        Dictionary<long, List<DirectoryValue>> GetDirectoriesValues(params long[] analyticTypes);

        /// <summary>
        /// Hierarchical values can be read for a whole directory or starting from a single value.
        /// </summary>
        List<HierarchicalDirectoryValue> GetHierarchicalDirectoryValues(Directory directory);
        List<HierarchicalDirectoryValue> GetChildrenValues(HierarchicalDirectoryValue value);
		List<SearchDirectoryValueResult> SearchDirectoryValue(Directory directory, string searchText, Language useLanguage, bool byCode = false);

        //methods to check validness of xml via xsd
        List<DirectoryValue> GetDirectoryUnionValues(IEnumerable<DirectoryDataCode> dataCodes);

        List<DirectoryValue> GetDirectoryUnionValues(params DirectoryDataCode[] dataCodes);
        List<long> GetNotExistingDictionaries(List<long> analyticTypes);
        /// <summary>
        /// Takes and returns pairs of a long and a string, so each extra code is handled together
        /// with its long key.
        /// </summary>
        List<KeyValuePair<long, string>> GetNotExistingExtraCodes(List<KeyValuePair<long, string>> extraCodes);
		/// <returns>Родительский справочник</returns>
		Directory GetParentDirectory(long childDataCode, MessageType messageType, System.Guid messageVersionCode);
    }
}
