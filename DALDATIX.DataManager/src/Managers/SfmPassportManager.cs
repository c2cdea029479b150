/*
 * Provides passport data access by inheriting PassportManagerBase unchanged except for the package
 * name it reports.
 */
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.DBManager;
using DALDATIX.DataManager.Managers.BaseManager;

namespace DALDATIX.DataManager.Managers
{
  /// <summary>
  /// Реализация интерфейса для работы с паспортными данными суда
  /// </summary>
  internal class SfmPassportManager : PassportManagerBase, ISfmPassportManager
  {
    public SfmPassportManager(DbConfigurationManager dbManager) : base(dbManager) { }

    #region Override

    protected override string PackageName
    {
      get
      {
        // Overrides the base class's package name with a fixed value.
        return "PKG_PASSPORT_VELVAZO";
      }
    }

    #endregion // Override
  }
}
