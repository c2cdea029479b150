/*
 * Supplies registration requests for the SFM client workstation from the single passport row in
 * the database, and checks whether a message with a given document GUID is stored. Both working
 * paths open a SfmRegistrationRequestContext through DBServiceUtility.DBInvoke, passing the shared
 * connection's SyncObj and the service locator, and copy their result out of the lambda into a
 * local. CreateRequestFromPassport first refreshes tracked entities from the store, then maps
 * passport columns to a RegistrationRequest whose document identifier is a fresh upper-case GUID.
 * The remaining interface members throw NotSupportedException.
 */
using System;
using System.Data;
using System.Data.EntityClient;
using System.Linq;
using System.Xml.Linq;
using DALDATIX.Core.Common;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.Common.DAL;
using DALDATIX.Core.DAL;
using DALDATIX.Core.SFMClientARM.DAL.EF;
using System.Data.Objects;
using System.Data.Objects.DataClasses;

namespace DALDATIX.Core.SFMClientARM.DAL
{
  /// <summary>
  /// SFMClientARMServiceLocator resolves this class as the singleton IRegistrationRequestService
  /// and replaces any earlier binding for that interface.
  /// </summary>
  public class SFMRegistrationRequestService : MessagesService, IRegistrationRequestService
  {
    /// <summary>
    /// The base constructor takes the directory service before the environment service, which is
    /// the reverse of this constructor's parameter order.
    /// </summary>
    public SFMRegistrationRequestService(
      IServiceLocator serviceLocator,
      DBConnectionContext connectionContext,
      EnvironmentService envService,
      IDirectoryService directoryService)
      : base(serviceLocator, connectionContext, directoryService, envService)
    {
    }

    /// <summary>
    /// Throws for any ID, so stored requests cannot be loaded through this implementation, and
    /// callers must expect NotSupportedException.
    /// </summary>
    public RegistrationRequest GetRequest(long registrationRequestID)
    {
      throw new NotSupportedException();
    }

    /// <summary>
    /// Создает обращение в структурированном виде
    /// </summary>
    /// <param name="transportMessage">Транспортное сообщение обращения</param>
    /// <param name="result">Результат верификации обращения</param>
    /// <returns>Обращение</returns>
    public RegistrationRequest SaveInStructuralForm(TransportMessage transportMessage, VerificationResult result)
    {
      throw new NotSupportedException();
    }

    /// <summary>
    /// Удаляет все данные импортированного обращения из базы данных АРМ регистратора
    /// </summary>
    /// <param name="fileName">Путь до файла обращения, импортированного на АРМ</param>
    public void CleanupImportMessage(string fileName)
    {
      throw new NotSupportedException();
    }

    /// <summary>
    /// A null code becomes 0, and the explicit decimal cast truncates toward zero, so 42.9m gives
    /// 42. A value outside the long range throws OverflowException, and callers cannot tell a
    /// missing code from a stored 0.
    /// </summary>
    private long ConvertDictionaryCode(decimal? code)
    {
      return code == null ? 0 : (long)code;
    }

    public RegistrationRequest CreateRequestFromPassport()
    {
      // The request starts as an empty instance, so the method returns a default object rather
      // than null if the lambda never assigns it.
      RegistrationRequest request = new RegistrationRequest();
       // Created once per call, outside the lambda. The "D" format upper-cased gives 36
       // characters, such as 0A1B2C3D-4E5F-6071-8293-A4B5C6D7E8F9, the same form MessageExists
       // uses for its lookup.
       Guid messageGuid = Guid.NewGuid();
      DBServiceUtility.DBInvoke<SfmRegistrationRequestContext>(_connectionContext.SyncObj,
                                                               _serviceLocator, ctx =>
                                                                                {
                                                                                  #region reload
// Collects the entities the context tracks as Unchanged. Entries with a null EntityKey are
// relationship entries rather than entities, so they are filtered out before Refresh.
var unchanged = from entry in ctx.ObjectStateManager.GetObjectStateEntries(EntityState.Unchanged)
                            where entry.EntityKey != null
                              select entry.Entity;

// The context is bound as a singleton, and by default EF keeps already tracked values when a query
// returns the same row. Without this StoreWins refresh, a passport row edited in the database
// would still be read with its cached values. Modified or added entities are not in the set, so
// they keep their pending changes.
ctx.Refresh(RefreshMode.StoreWins,unchanged);
                                                                                  // The passport table must hold exactly one row;
                                                                                  // Single throws InvalidOperationException when it is
                                                                                  // empty or has more than one.
                                                                                  var sfm = ctx.PASSPORT_VELVAZO.Single();

                                                                                  // Codes that may be absent go through
                                                                                  // ConvertDictionaryCode and become 0 when null,
                                                                                  // while OkedCode and OpfCode keep null as null. The
                                                                                  // *_AT values and CFMCODE are cast straight to long.
                                                                                  // The identity document's type code is also
                                                                                  // converted, and its second constructor argument is
                                                                                  // always null.
                                                                                  request =
                                                                                    new RegistrationRequest
                                                                                      {
                                                                                        Address =
                                                                                          new Address(sfm.REG_AREA,
                                                                                            sfm.REG_DISTRICT,
                                                                                            sfm.REG_CITY, sfm.REG_STREET,
                                                                                            sfm.REG_HOUSE,
                                                                                            sfm.REG_OFFICE,
                                                                                            sfm.REG_POSTINDEX),
                                                                                        AreaCode =
                                                                                          ConvertDictionaryCode(
                                                                                            sfm.REG_AREA_CODE),
                                                                                        AreaCodeAt = (long)sfm.REG_AREA_CODE_AT,
                                                                                        Bik = sfm.BANKCODE,
                                                                                        CityCode =
                                                                                          ConvertDictionaryCode(
                                                                                            sfm.REG_CITY_CODE),
                                                                                        CityCodeAt = (long)sfm.REG_CITY_CODE_AT,
                                                                                        DistrictCode =
                                                                                          ConvertDictionaryCode(
                                                                                            sfm.REG_DISTRICT_CODE),
                                                                                        DistrictCodeAt = (long)sfm.REG_DISTRICT_CODE_AT,
                                                                                        DocumentTypeAt = (long)sfm.DOC_TYPECODE_AT,
                                                                                        FullName =
                                                                                          new FIO(sfm.FIRSTNAME,
                                                                                            sfm.SECONDNAME,
                                                                                            sfm.MIDDLENAME),
                                                                                        MainCode = sfm.MAINCODE,
                                                                                        Oked = sfm.OKED,
                                                                                        OkedAt = (long)sfm.OKED_AT,
                                                                                        OkedCode =
                                                                                          sfm.OKED_CODE == null
                                                                                            ? null
                                                                                            : (long?)
                                                                                              sfm.OKED_CODE.Value
                                                                                        ,
                                                                                        OpfCode =
                                                                                          sfm.ORGCODE == null
                                                                                            ? null
                                                                                            : (long?)
                                                                                              sfm.ORGCODE.Value
                                                                                        ,
                                                                                        OpfCodeAt = (long)sfm.ORGCODE_AT,
                                                                                          RegisterAgency =
                                                                                          sfm.REGISTR_WHO,
                                                                                        RegisterDate = sfm.REGISTR_DATE,
                                                                                        RegisterNumber =
                                                                                          sfm.REGGISTR_NUMBER,
                                                                                        SfmCode = (long)sfm.CFMCODE,
                                                                                        SfmCodeAt = (long)sfm.CFMCODE_AT,
                                                                                        SfmName = sfm.FULLNAME,
                                                                                        SfmType =
                                                                                          ConvertDictionaryCode(
                                                                                            sfm.CFMTYPE),
                                                                                        ShortName = sfm.SHORTNAME,
                                                                                        SystemSfmID =
                                                                                          ConvertDictionaryCode(
                                                                                            sfm.SYSTEMID),
                                                                                        TaxCode = sfm.TAXCODE,
                                                                                          DocumentIdentifier =
                                                                                          messageGuid.ToString("D").ToUpper(),
                                                                                        Document =
                                                                                          new IdentityDocument(
                                                                                            ConvertDictionaryCode(
                                                                                              sfm.AC_DOC_TYPECODE), null,
                                                                                            sfm.AC_DOC_NUMBER,
                                                                                            sfm.AC_DOC_SERIES,
                                                                                            sfm.AC_DOC_WHOM,
                                                                                            sfm.AC_DOC_DATE)
                                                                                      };
                                                                                  #endregion
                                                                                } );
      // Returns whatever the lambda last assigned to request by the time DBInvoke returned.
      return request;
    }

    /// <summary>
    /// Registration status cannot be queried here; the call throws whatever request is passed.
    /// </summary>
    public bool IsRegistered(RegistrationRequest registrationRequest)
    {
      throw new NotSupportedException();
    }

    public XDocument GetXML(RegistrationRequest registrationRequest)
    {
      throw new NotSupportedException();
    }

    /// <summary>
    /// Compiled once per type and reused for every call, so the LINQ translation is not redone for
    /// each lookup. It matches messages whose MESS_FORM_GUID equals the given string and whose
    /// STAGE is 50, and it projects their IDs to long. MessageExists uses only whether any row is
    /// present.
    /// </summary>
    protected static readonly Func<SfmRegistrationRequestContext, string, IQueryable<long>> SfmMessageExistsQuery = 
      CompiledQuery.Compile((SfmRegistrationRequestContext ctx, string messageID) => ctx.MESS_VELVAZO
        .Where(m=>m.MESS_FORM_GUID == messageID && m.STAGE == 50)
        .Select(m => (long) m.MESS_VELVAZO_ID));

    /// <summary>
    /// Returns true when at least one matching message exists. The query compares strings, so the
    /// GUID is rendered in the same upper-case hyphenated form that CreateRequestFromPassport gives
    /// DocumentIdentifier.
    /// </summary>
    public override bool MessageExists(Guid documentID)
    {
      var exists = false;
      var docId = documentID.ToString("D").ToUpper();
      DBServiceUtility.DBInvoke<SfmRegistrationRequestContext>(_connectionContext.SyncObj,
                                                               _serviceLocator,
                                                               ctx => exists = SfmMessageExistsQuery(ctx, docId).Any());
      return exists;
    }
  }
}
