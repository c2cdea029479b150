/*
 * Reads and saves electronic document templates through PKG_TEMPLATE stored functions, using
 * connections from the injected DbConfigurationManager. Both methods hold the
 * Authorization.SyncRoot lock, turn a failed Open into an AuthorizationException, bind a numeric
 * :result code, and wrap execution errors in DataManagerException. GetTemplateList builds template
 * items from a ref cursor, and SaveTemplate sends type, stage, role and XML and reports the
 * package's code as a Boolean.
 */
using System;
using System.Collections.Generic;
using Oracle.DataAccess.Client;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Exceptions.Enums;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.DataManager.DataObjects;
using DALDATIX.DataManager.DBManager;

namespace DALDATIX.DataManager.Managers
{
   /// <summary>
   /// Класс для работы с шаблонами электронных документов
   /// </summary>
   public class DocumentTemplateManager : IDocumentTemplateManager
   {
      private readonly DbConfigurationManager _dbManager;
      /// <summary>
      /// Internal, so instances come only from code inside this assembly that already holds a
      /// DbConfigurationManager.
      /// </summary>
      internal DocumentTemplateManager(DbConfigurationManager dbManager)
      {
         _dbManager = dbManager;
      }
      /// <summary>
      /// Получение списка шаблонов электронных документов
      /// </summary>
      /// <returns>Список шаблонов (без поля Xml)</returns>
      public List<IDocumentTemplateItem> GetTemplateList()
      {
         // Shares the lock used by the validation managers, so template and validation calls do
         // not overlap within this process.
         lock (Authorization.SyncRoot)
         {
            List<IDocumentTemplateItem> result = new List<IDocumentTemplateItem>();
            using (OracleConnection connection = _dbManager.GetConnection())
            {
               try
               {
                  connection.Open();
               }
               catch(Exception e)
               {
                  throw new AuthorizationException(e);
               }
               // CreateCommand ties the command to the open connection, so no separate Connection
               // assignment is needed here.
               using (OracleCommand command = connection.CreateCommand())
               {
                  command.CommandText = "begin :result := PKG_TEMPLATE.GetTemplateList(:pResCursor); end;";
                  var result2 = new OracleParameter("result", OracleDbType.Decimal)
                                   {
                                      Direction =  System.Data.ParameterDirection.Output,
                                      DbType = System.Data.DbType.Int32
                                   };
                  var resCursor = new OracleParameter("pResCursor", OracleDbType.RefCursor);
                  resCursor.Direction = System.Data.ParameterDirection.ReturnValue;
                  command.Parameters.Add(result2);
                  command.Parameters.Add(resCursor);
                  try
                  {
                     // CloseConnection closes the connection when the reader is disposed;
                     // SequentialAccess makes the reader stream columns in the order they are
                     // read.
                     using (OracleDataReader reader = command.ExecuteReader(System.Data.CommandBehavior.CloseConnection| System.Data.CommandBehavior.SequentialAccess))
                     {
                        // A non-zero status becomes a DataLogicException carrying the code, which
                        // the DataManagerException catch below wraps again.
                        if (Convert.ToInt32(result2.Value) != 0)
                           throw new DataManagerException(null, ExceptionType.DataLogicException,
                              Convert.ToInt32(result2.Value));
                        while(reader.Read())
                        {
                           // Only these columns are read, so the XML body is not loaded; an
                           // is_editable value of 1 gives true and any other number gives false,
                           // and Convert throws on a DBNull date or id.
                           DocumentTemplateItem item =  new DocumentTemplateItem
                           {
                              ID = Convert.ToInt64(reader["template_id"]),
                              IsEditable = Convert.ToInt32(reader["is_editable"])==1,
                              CreationDate = Convert.ToDateTime(reader["creation_date"]),
                              State = Convert.ToInt32(reader["state"]),
                              DocumentTypeID = Convert.ToInt32(reader["msg_type_id"])
                           };
                           // Editable templates get fixed RoleID 2 and StageID 1; other templates
                           // are left with whatever the item holds by default.
                           if (item.IsEditable)
                           {
                              item.RoleID = 2;
                              item.StageID = 1;
                           }
                           result.Add(item);
                        }
                     }
                  }
                  catch (DataManagerException ex)
                  {
                     // Keeps the type and code of a DataManagerException raised inside the block,
                     // such as the status check above.
                     throw new DataManagerException(ex,ex.ExceptionType,ex.ErrorCode);
                  }
                  catch (OracleException ex)
                  {
                     // Oracle errors carry their Oracle error number as the code.
                     throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                  }
                  catch (Exception ex)
                  {
                     throw new DataManagerException(ex, ExceptionType.Exception);
                  }
               }
            }
            return result;
         }
      }

      /// <summary>
      /// Сохранение шаблона электронного документа
      /// </summary>
      /// <param name="item">Шаблон для сохранения (Id передавать если сохраняется существующий. Если нет, то -1) </param>
      public bool SaveTemplate(IDocumentTemplateItem item)
      {
         // Opens its own connection under the shared lock, like GetTemplateList.
         lock (Authorization.SyncRoot)
         {
            bool result = false;
            using (OracleConnection connection = _dbManager.GetConnection())
            {
               try
               {
                  connection.Open();
               }
               catch (Exception e)
               {
                  throw new AuthorizationException(e);
               }
               using (OracleCommand command = new OracleCommand())
               {
                  // Placeholders are matched by the parameters added below in the same order.
                  command.CommandText =
                     "begin :result := PKG_TEMPLATE.SaveTemplate(:pMsgTypeId, :pStageId, :pRoleId, :pTemplateXml); end;";
                  OracleParameter resultParam = new OracleParameter("result", OracleDbType.Decimal)
                  {
                     Direction = System.Data.ParameterDirection.Output,
                     DbType = System.Data.DbType.Int32
                  };
                  command.Parameters.Add(resultParam);
                  OracleParameter msgTypeId = new OracleParameter("pMsgTypeId", OracleDbType.Decimal)
                  {
                     Direction = System.Data.ParameterDirection.Input,
                     Value = item.DocumentTypeID
                  };
                  command.Parameters.Add(msgTypeId);
                  OracleParameter stageId = new OracleParameter("pStageId", OracleDbType.Decimal)
                  {
                     Direction = System.Data.ParameterDirection.Input,
                     Value = item.StageID
                  };
                  command.Parameters.Add(stageId);
                  OracleParameter roleId = new OracleParameter("pRoleId", OracleDbType.Decimal)
                  {
                     Direction = System.Data.ParameterDirection.Input,
                     Value = item.RoleID
                  };
                  command.Parameters.Add(roleId);
                  // The template XML is bound as a CLOB input directly from the item.
                  OracleParameter templateXml = new OracleParameter("pTemplateXml", OracleDbType.Clob)
                  {
                     Direction = System.Data.ParameterDirection.Input,
                     Value = item.TemplateXml
                  };
                  command.Parameters.Add(templateXml);
                  command.Connection = connection;
                  try
                  {
                     command.ExecuteNonQuery();
                     // Here a non-zero status gives true and status 0 gives false, the reverse of
                     // the validation check; for example, a returned 1 yields true.
                     result  = Convert.ToInt32(resultParam.Value) != 0;
                  }
                  catch (DataManagerException ex)
                  {
                     throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
                  }
                  catch (OracleException ex)
                  {
                     throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                  }
                  catch (Exception ex)
                  {
                     throw new DataManagerException(ex, ExceptionType.Exception);
                  }
               }
            }
            // Stays false only when the call returned status 0; any execution failure throws
            // instead.
            return result;
         }
      }
   }
}
