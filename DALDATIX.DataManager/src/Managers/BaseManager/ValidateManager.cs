/*
 * Calls stored PL/SQL functions over Oracle connections from the injected DbConfigurationManager
 * to fetch validation rules and to check an XML document. GetParams reads the verification list
 * for a message version from the package that the subclass names. IsValidateDBXmlDocument sends
 * the document text to PKG_MessVerifyProcs.VerifyXMLMessage and returns its verdict, and
 * ControlValidationItems reads the mandatory-field checks. Each method takes the
 * Authorization.SyncRoot lock, opens and disposes its own connection, and reads a numeric :result
 * code after execution. A failed Open becomes an AuthorizationException, and execution errors are
 * wrapped in DataManagerException.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.DataManager.DataObjects;
using DALDATIX.DataManager.DBManager;
using DALDATIX.DataManager.Helper;

namespace DALDATIX.DataManager.Managers.BaseManager
{
   /// <summary>
   /// Subclasses supply only PackageName; all three query methods are implemented here and share
   /// the one connection source.
   /// </summary>
   internal abstract class ValidateManager : IValidateManager
   {
      /// <summary>
      /// Kept for the object's lifetime; each call asks it for a fresh connection rather than
      /// holding one open.
      /// </summary>
      protected DbConfigurationManager _dbManager;

      protected ValidateManager(DbConfigurationManager dbManager)
      {
         _dbManager = dbManager;
      }

      /// <summary>
      /// Spliced verbatim into the SQL text of GetParams, so it must be a plain package identifier;
      /// the other two methods name PKG_MessVerifyProcs directly and ignore it.
      /// </summary>
      protected abstract String PackageName { get; }

      /// <summary>
      /// Returns one XmlValidatorParams per cursor row, in cursor order, or an empty list when the
      /// cursor has no rows.
      /// </summary>
      public List<IXmlValidatorParams> GetParams(String version)
      {
         // Holding the shared lock for the whole call means these database calls run one at a time
         // among all code that takes Authorization.SyncRoot.
         lock(Authorization.SyncRoot)
         {
            var result = new List<IXmlValidatorParams>();
            using(OracleConnection connection = _dbManager.GetConnection())
            {
               try
               {
                  connection.Open();
               }
               catch(Exception e)
               {
                  // Any failure to open, whatever its cause, is reported as an
                  // AuthorizationException rather than a DataManagerException.
                  throw new AuthorizationException(e);
               }
               using(OracleCommand command = new OracleCommand())
               {
                  // The package function returns a status code into :result and hands back the
                  // rows through the :pResCursor ref cursor.
                  command.CommandText = "begin :result := " + PackageName +
                                        ".GetVerifyList(:pMessageVersion, :pResCursor); end;";
                  // Bound as an Oracle decimal but typed Int32 so the code converts cleanly with
                  // Convert.ToInt32 below.
                  OracleParameter resultParam = new OracleParameter("result", OracleDbType.Decimal)
                                              {
                                                 Direction = System.Data.ParameterDirection.Output,
                                                 DbType = System.Data.DbType.Int32
                                              };
                  command.Parameters.Add(resultParam);
                  OracleParameter messageVersion = new OracleParameter("pMessageVersion", OracleDbType.Varchar2)
                                                      {
                                                         Direction = System.Data.ParameterDirection.Input,
                                                         Value = version
                                                      };
                  command.Parameters.Add(messageVersion);
                  // Rows of the result set are read through this cursor parameter by the
                  // ExecuteReader call below.
                  OracleParameter resCursor = new OracleParameter("pResCursor", OracleDbType.RefCursor)
                                                 {Direction = System.Data.ParameterDirection.ReturnValue};
                  command.Parameters.Add(resCursor);
                  try
                  {
                     command.Connection = connection;
                     using(OracleDataReader reader = command.ExecuteReader())
                     {
                        // The return code is checked only after the reader opens, because output
                        // values are not filled until execution. A non-zero code becomes a DataLogicException
                        // error that carries that code.
                        if(Convert.ToInt32(resultParam.Value) != 0)
                           throw new DataManagerException(null, Common.Exceptions.Enums.ExceptionType.DataLogicException,
                                                          Convert.ToInt32(resultParam.Value));
                        while(reader.Read())
                        {
                           XmlValidatorParams item = new XmlValidatorParams();
                           item.Name = reader["Name"].ToString();
                           item.ExpressionValue = reader["ExpressionValue"].ToString();
                           // Numeric columns go through MyConvert, while text columns use
                           // ToString, which turns a DBNull into an empty string.
                           item.ExpressionType = MyConvert.ToInt32(reader["ExpressionType"]);
                           item.Description = MyConvert.ToInt32(reader["Description"]);
                           item.Type = MyConvert.ToInt32(reader["Type"]);
                           item.ErrorDescription = reader["ErrorDescription"].ToString();
                           item.StartValue = reader["StartValue"].ToString();
                           item.EndValue = reader["EndValue"].ToString();
                           result.Add(item);
                        }
                     }
                  }
                  catch(OracleException ex)
                  {
                     // Oracle errors keep their Oracle error number as the ErrorCode of the
                     // wrapper.
                     throw new DataManagerException(ex, Common.Exceptions.Enums.ExceptionType.DataException, ex.Number);
                  }
                  catch(DataManagerException dme)
                  {
                     // The non-zero status thrown inside the reader block lands here, so callers
                     // get a wrapper whose inner exception is the original, with the same type and
                     // code.
                     throw new DataManagerException(dme, dme.ExceptionType, dme.ErrorCode);
                  }
                  catch(Exception e)
                  {
                     // Anything else, such as a conversion failure while reading a row, becomes a
                     // generic Exception-type error with no code.
                     throw new DataManagerException(e, Common.Exceptions.Enums.ExceptionType.Exception);
                  }
               }
            }
            // Returned only after the connection is disposed; any error above leaves no partial
            // list.
            return result;
         }
      }

      /// <summary>
      /// Returns true only when the package reports status 0; a non-zero status yields false with
      /// the package's reason text, not an exception. Both out values are set only on the success
      /// path.
      /// </summary>
      public Boolean IsValidateDBXmlDocument(XmlDocument document, out String reason, out String SLKExplanation)
      {
         lock(Authorization.SyncRoot)
         {
            using(OracleConnection connection = _dbManager.GetConnection())
            {
               try
               {
                  connection.Open();
               }
               catch(Exception e)
               {
                  throw new AuthorizationException(e);
               }
               using(OracleCommand command = new OracleCommand())
               {
                  // Binding order below must match the placeholders: :result, :pMessXML,
                  // :pVerifyResult, :pSLKExplanation.
                  command.CommandText =
                     "begin :result := PKG_MessVerifyProcs.VerifyXMLMessage(:pMessXML, :pVerifyResult, :pSLKExplanation); end;";
                  OracleParameter result = new OracleParameter("result", OracleDbType.Decimal)
                                              {
                                                 Direction = System.Data.ParameterDirection.Output,
                                                 DbType = System.Data.DbType.Int32
                                              };
                  OracleParameter messXML = new OracleParameter("pMessXML", OracleDbType.Clob)
                                               {
                                                  Direction = System.Data.ParameterDirection.Input,
                                                  Value = document
                                               };
                  // The reason text is buffered up to 4000 characters, matching the Varchar2 size
                  // given here.
                  OracleParameter verifyResult = new OracleParameter("pVerifyResult", OracleDbType.Varchar2, 4000)
                                                    {Direction = System.Data.ParameterDirection.Output};
                  OracleParameter slkExplanation = new OracleParameter("pSLKExplanation", OracleDbType.Clob)
                                                     {Direction = System.Data.ParameterDirection.Output};
                  command.Parameters.Add(result);
                  command.Parameters.Add(messXML);
                  command.Parameters.Add(verifyResult);
                  command.Parameters.Add(slkExplanation);
                  // Created before the try so that the finally block disposes it even when the
                  // document is null and it is never filled.
                  OracleClob message = new OracleClob(connection);
                  try
                  {
                     // A null document is sent as database NULL; the package decides how to judge
                     // it.
                     if(document == null)
                        messXML.Value = DBNull.Value;
                     else
                     {
                        // The whole document markup is copied into the temporary CLOB, which
                        // replaces the XmlDocument placed in Value at construction.
                        var data = document.InnerXml.ToCharArray();
                        message.Write(data, 0, data.Length);
                        messXML.Value = message;
                     }
                     command.Connection = connection;
                     try
                     {
                        command.ExecuteNonQuery();
                        // Output values are only available after ExecuteNonQuery returns.
                        reason = verifyResult.Value.ToString();
                        OracleClob explanation = (OracleClob) slkExplanation.Value;
                        // A null or empty explanation CLOB gives String.Empty, so callers never
                        // receive a null explanation.
                        if(!explanation.IsNull && !explanation.IsEmpty)
                           SLKExplanation = explanation.Value;
                        else
                           SLKExplanation = String.Empty;
                        // For example, status 0 returns true, and status 5 returns false with
                        // reason filled in.
                        return (Convert.ToInt32(result.Value) == 0);
                     }
                     catch(OracleException ex)
                     {
                        // Errors are wrapped with the same mapping as GetParams: Oracle number as
                        // code, DataManagerException type kept, others generic.
                        throw new DataManagerException(ex, Common.Exceptions.Enums.ExceptionType.DataException, ex.Number);
                     }
                     catch(DataManagerException dme)
                     {
                        throw new DataManagerException(dme, dme.ExceptionType, dme.ErrorCode);
                     }
                     catch(Exception e)
                     {
                        throw new DataManagerException(e, Common.Exceptions.Enums.ExceptionType.Exception);
                     }
                  }
                  finally
                  {
                     // Releases the temporary CLOB after the call, whether it succeeded or threw.
                     message.Dispose();
                  }
               }
            }
         }
      }

      /// <summary>
      /// Returns the mandatory-field checks for a message version, an optional code and a
      /// subsystem. A null velvazoCode is passed as is.
      /// </summary>
      public List<IFormControl> ControlValidationItems(string messageVersion, int? velvazoCode, string subSystem)
      {
         // Same locking, connection and error-wrapping pattern as GetParams.
         lock(Authorization.SyncRoot)
         {
            List<IFormControl> result = new List<IFormControl>();
            using(OracleConnection connection = _dbManager.GetConnection())
            {
               try
               {
                  connection.Open();
               }
               catch(Exception e)
               {
                  throw new AuthorizationException(e);
               }
               using(OracleCommand command = new OracleCommand())
               {
                  // Four inputs and a ref cursor; the parameters are added in placeholder order.
                  command.CommandText =
                     "begin :result := PKG_MessVerifyProcs.GetMandatoryCheckList(:pMessageVersion, :pVELVAZOCode, :pSubSystem, :pResCursor); end;";
                  OracleParameter resultParam = new OracleParameter("result", OracleDbType.Decimal)
                  {
                     Direction = System.Data.ParameterDirection.Output,
                     DbType = System.Data.DbType.Int32
                  };
                  command.Parameters.Add(resultParam);
                  OracleParameter messageVersionParam = new OracleParameter("pMessageVersion", OracleDbType.Varchar2)
                  {
                     Direction = System.Data.ParameterDirection.Input,
                     Value = messageVersion
                  };
                  command.Parameters.Add(messageVersionParam);
                  OracleParameter velvazoCodeParam = new OracleParameter("pVELVAZOCode", OracleDbType.Decimal)
                  {
                     Direction = System.Data.ParameterDirection.Input,
                     Value = velvazoCode
                  };
                  command.Parameters.Add(velvazoCodeParam);
                  OracleParameter subSystemParam = new OracleParameter("pSubSystem", OracleDbType.Varchar2)
                  {
                     Direction = System.Data.ParameterDirection.Input,
                     Value = subSystem
                  };
                  command.Parameters.Add(subSystemParam);
                  OracleParameter resCursor = new OracleParameter("pResCursor", OracleDbType.RefCursor)
                  {Direction = System.Data.ParameterDirection.ReturnValue};
                  command.Parameters.Add(resCursor);
                  try
                  {
                     command.Connection = connection;
                     using(OracleDataReader reader = command.ExecuteReader())
                     {
                        // The code is checked after execution, as in GetParams. A non-zero code
                        // becomes a DataLogicException.
                        if(Convert.ToInt32(resultParam.Value) != 0)
                           throw new DataManagerException(null, Common.Exceptions.Enums.ExceptionType.DataLogicException,
                                                          Convert.ToInt32(resultParam.Value));
                        // Each row becomes one FormControl with its id, control path and condition
                        // value.
                        while(reader.Read())
                        {
                           FormControl item = new FormControl();
                           // Convert.ToInt32 throws on a DBNull verifyid. That throw is wrapped as
                           // an ExceptionType.Exception.
                           item.Id = Convert.ToInt32(reader["verifyid"]);
                           // Text columns that are DBNull become empty strings through ToString.
                           item.PathNameControl = reader["control_path"].ToString();
                           item.Value = reader["condition_value"].ToString();
                           result.Add(item);
                        }
                     }
                  }
                  catch(OracleException ex)
                  {
                     throw new DataManagerException(ex, Common.Exceptions.Enums.ExceptionType.DataException, ex.Number);
                  }
                  catch(DataManagerException dme)
                  {
                     throw new DataManagerException(dme, dme.ExceptionType, dme.ErrorCode);
                  }
                  catch(Exception e)
                  {
                     throw new DataManagerException(e, Common.Exceptions.Enums.ExceptionType.Exception);
                  }
               }
            }
            // An empty list means the package returned status 0 and no rows.
            return result;
         }
      }
   }
}
