/*
 * Reads two reference lists from the PKG_HDBK package: message types, and the work stages of a
 * message type. Both methods follow the same steps: lock Authorization.SyncRoot, open a new
 * connection (an open failure becomes AuthorizationException), bind an integer return code and a
 * ref cursor, check the code, then map each cursor row into an item. Errors raised while executing
 * or reading are wrapped in DataManagerException, typed by whether they came from Oracle, from a
 * nonzero return code or from elsewhere.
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
    public class MessageTypesManager : IMessageTypesManager
    {
        private readonly DbConfigurationManager _dbManager;

        /// <summary>
        /// Internal constructor: instances are created only inside this assembly, with the
        /// configuration manager that supplies connections.
        /// </summary>
        internal MessageTypesManager(DbConfigurationManager dbManager)
        {
            _dbManager = dbManager;
        }

        #region IMessageTypesManager Members

        public List<IMessageTypeItem> GetMessagesTypes()
        {
            // The lock is held until the list is returned, so a slow query blocks every other
            // caller locking Authorization.SyncRoot.
            lock (Authorization.SyncRoot)
            {
                var result = new List<IMessageTypeItem>();
                using (var connection = _dbManager.GetConnection())
                {
                    try
                    {
                        connection.Open();
                    }
                    catch (Exception ex)
                    {
                        throw new AuthorizationException(ex);
                    }


                    using (var command = new OracleCommand())
                    {
                        command.CommandText = "begin :result := PKG_HDBK.GetMessagesTypes(:pResCursor); end;";

                        // The function's return code is bound as an output parameter; any value
                        // other than 0 is turned into a ExceptionType.DataLogicException carrying that code.
                        var result1 = new OracleParameter("result", OracleDbType.Int32)
                        {
                            Direction = System.Data.ParameterDirection.Output,
                            DbType = System.Data.DbType.Int32
                        };

                        var pResCursor = new OracleParameter("pResCursor", OracleDbType.RefCursor)
                                             {
                                                 Direction = System.Data.ParameterDirection.ReturnValue
                                             };

                        // Added in placeholder order because ODP.NET binds by position unless
                        // BindByName is set; swapping them would bind the cursor to :result.
                        command.Parameters.Add(result1);
                        command.Parameters.Add(pResCursor);
                        command.Connection = connection;

                        try
                        {
                            using (OracleDataReader reader = command.ExecuteReader())
                            {
                                // The code is checked before any row is read, and the
                                // DataLogicException thrown here is caught by the first catch
                                // below and rewrapped with the same type and code.
                                if (Convert.ToInt32(result1.Value) != 0) throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(result1.Value));
                                while (reader.Read())
                                {
                                    // Convert.ToInt32 on a DBNull mess_type throws
                                    // InvalidCastException, which ends up as
                                    // ExceptionType.Exception, and no list is returned.
                                    var messageType = new MessageTypeItem
                                    {
                                        ID = Convert.ToInt32(reader["mess_type"]),
                                        Name = reader["mess_name"].ToString()
                                    };

                                    result.Add(messageType);
                                }
                            }


                        }
                        catch (DataManagerException ex)
                        {
                            // Rewrapping keeps the original's type and code, and the original
                            // becomes the inner exception, so callers see the same classification.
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
                // A cursor with no rows yields an empty list, not null.
                return result;
            }
        }

        /// <summary>
        /// messageTypeID is passed unchanged to the package, the default 0 included; withEmpty only
        /// changes the shape of the returned list.
        /// </summary>
        public List<IMessageStageItem> GetMessagesStages(int messageTypeID = 0, bool withEmpty = false)
        {
            lock (Authorization.SyncRoot)
            {
                var result = new List<IMessageStageItem>();
                using (var connection = _dbManager.GetConnection())
                {
                    try
                    {
                        connection.Open();
                    }
                    catch (Exception ex)
                    {
                        throw new AuthorizationException(ex);
                    }


                    using (var command = new OracleCommand())
                    {
                        command.CommandText = "begin :result := PKG_HDBK.GetMessagesStages(:pMessageType, :pResCursor); end;";


                        var result1 = new OracleParameter("result", OracleDbType.Int32)
                        {
                            Direction = System.Data.ParameterDirection.Output,
                            DbType = System.Data.DbType.Int32
                        };

                        // Direction is left at its default, Input.
                        var pMessageType = new OracleParameter("pMessageType", OracleDbType.Int32) { Value = messageTypeID };

                        var pResCursor = new OracleParameter("pResCursor", OracleDbType.RefCursor)
                                             {
                                                 Direction = System.Data.ParameterDirection.ReturnValue
                                             };

                        // Added in the same order as :result, :pMessageType, :pResCursor appear in
                        // the command text.
                        command.Parameters.Add(result1);
                        command.Parameters.Add(pMessageType);
                        command.Parameters.Add(pResCursor);
                        command.Connection = connection;

                        try
                        {
                            using (OracleDataReader reader = command.ExecuteReader())
                            {
                                if (Convert.ToInt32(result1.Value) != 0) throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(result1.Value));
                                while (reader.Read())
                                {
                                    // Enable is true only when iseditable reads exactly "1"; "0",
                                    // "Y" or a DBNull (whose ToString is empty) all give false.
                                    var messageStage = new MessageStageItem
                                    {
                                        ID = Convert.ToInt32(reader["workstageid"]),
                                        MessageTypeID = Convert.ToInt32(reader["messagetype"]),
                                        Name = reader["workstagename"].ToString(),
                                        Enable = (reader["iseditable"].ToString() == "1")
                                        
                                    };

                                    result.Add(messageStage);
                                }
                                // With withEmpty, a default MessageStageItem goes to index 0 after
                                // all rows are read: three stages give four items with the blank
                                // one first, and an empty cursor gives a list of one.
                                if (withEmpty) result.Insert(0, new MessageStageItem());
                            }


                        }
                        catch (DataManagerException ex)
                        {
                            // Rethrows a nonzero return code from above with its type and code
                            // preserved.
                            throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
                        }
                        catch (OracleException ex)
                        {
                            // Oracle errors carry the Oracle error number; other failures get
                            // ExceptionType.Exception without a code.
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

        #endregion
    }
}
