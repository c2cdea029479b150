/*
 * Moves documents between this process and an Oracle database by calling four functions of a
 * PL/SQL package, whose name and default direction codes each subclass supplies. ReceiveData lists
 * waiting documents as short messages, and the FileName and Sender they carry are what GetFile and
 * DeleteFile pass back to fetch or remove a document; SendData uploads one. Every database method
 * takes the lock on Authorization.SyncRoot, opens and disposes its own connection, and turns a
 * nonzero function result into a DataManagerException of type DataLogicException carrying that
 * code. A failed open surfaces as AuthorizationException, driver errors as DataException with the
 * Oracle error number, and other failures as ExceptionType.Exception.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using LumenWorks.Framework.IO.Csv;
using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.DataManager.DataObjects;
using DALDATIX.DataManager.DBManager;
using DALDATIX.DataManager.Helper;
using DALDATIX.ResourceHandler;

#endregion

namespace DALDATIX.DataManager.Managers.BaseManager
{
    /// <summary>
    /// Subclasses choose only the package name and direction codes; the PL/SQL text and parameter
    /// layouts are shared here, so a change to a package function's signature is made once for
    /// every subclass.
    /// </summary>
    internal abstract class DbTransportBase : IDbTransportBase
    {
        #region fields

        /// <summary>
        /// Source of a new connection for each call; each method disposes its connection before
        /// returning, so no open connection is held between calls.
        /// </summary>
        protected DbConfigurationManager _dbManager;

        #endregion

        #region ctor

        protected DbTransportBase(DbConfigurationManager dbManager)
        {
            _dbManager = dbManager;
        }

        #endregion

        #region property

        /// <summary>
        /// Interpolated straight into each PL/SQL block rather than bound as a parameter, so it
        /// must be a plain package identifier.
        /// </summary>
        protected abstract string PackageName { get; }

        /// <summary>
        /// Direction used by the overloads of ReceiveData, GetFile and DeleteFile that take no
        /// direction argument.
        /// </summary>
        protected abstract int ReceiveDirection { get; }

        /// <summary>
        /// Direction used by the SendData overload that takes no direction argument.
        /// </summary>
        protected abstract int SenderDirection { get; }

        #endregion

        #region methods

        /// <summary>
        /// Builds an empty message without touching the database.
        /// </summary>
        public IDbTransportShortMessage Create()
        {
            return new DbTransportShortMessage();
        }

        public bool ReceiveData(out List<IDbTransportShortMessage> messages)
        {
            return ReceiveData(out messages, ReceiveDirection);
        }

        /// <summary>
        /// Lists documents waiting for the given direction. Oracle errors become
        /// DataManagerException of type DataException with the Oracle error number. Other failures become
        /// type ExceptionType.Exception.
        /// </summary>
        public bool ReceiveData(out List<IDbTransportShortMessage> messages, int direction)
        {
            // Every database method here locks the same object, so their calls run one at a time
            // for all code that shares it.
            lock (Authorization.SyncRoot)
            {
                // Set before anything can throw, so a call that returns always leaves a list,
                // empty rather than null when no rows arrive.
                messages = new List<IDbTransportShortMessage>();

                using (var connection = _dbManager.GetConnection())
                {
                    try
                    {
                        // A failed open is reported as AuthorizationException rather than
                        // DataManagerException, which lets callers tell a connection problem from
                        // a failure of the package call.
                        connection.Open();
                    }
                    catch (Exception ex)
                    {
                        throw new AuthorizationException(ex);
                    }

                    using (var command = new OracleCommand())
                    {
                        // OracleCommand binds parameters by position unless BindByName is set, so
                        // the Add calls below must follow the placeholder order: result,
                        // vReceiver, pDocsList, pDirection.
                        command.CommandText = $"begin :result := {PackageName}.CheckNewDocs(:vReceiver, :pDocsList, :pDirection); end;";

                        var p1 = new OracleParameter("result", OracleDbType.Int32)
                        {
                            Direction = ParameterDirection.Output,
                            DbType = DbType.Int32
                        };
                        command.Parameters.Add(p1);
                        var p2 = new OracleParameter("vReceiver", OracleDbType.Varchar2)
                        {
                            Direction = ParameterDirection.Input
                        };
                        command.Parameters.Add(p2);
                        var p3 = new OracleParameter("pDocsList", OracleDbType.RefCursor)
                        {
                            Direction = ParameterDirection.ReturnValue
                        };
                        command.Parameters.Add(p3);
                        var p4 = new OracleParameter("pDirection", OracleDbType.Int32)
                        {
                            Direction = ParameterDirection.Input,
                            Value = direction
                        };
                        command.Parameters.Add(p4);
                        
                        try
                        {
                            command.Connection = connection;
                            // Executing runs the block, so the function result in p1 is read here,
                            // before any row; a nonzero code stops the call with no messages
                            // added.
                            using (var reader = command.ExecuteReader())
                            {
                                if (Convert.ToInt32(p1.Value) != 0)
                                    throw new DataManagerException(null, Common.Exceptions.Enums.ExceptionType.DataLogicException, Convert.ToInt32(p1.Value));
                                while (reader.Read())
                                {
                                    // Each row must have the columns doc_name, date_incoming and
                                    // sender. A missing column throws and is reported as
                                    // ExceptionType.Exception.
                                    var item = new DbTransportShortMessage
                                    {
                                        FileName = reader["doc_name"].ToString(),
                                        IncomingDate = reader["date_incoming"].ToDateTime(),
                                        Sender = reader["sender"].ToString()
                                    };
                                    messages.Add(item);
                                }
                            }
                        }
                        catch (OracleException ex)
                        {
                            // Driver errors keep their Oracle error number as the exception's
                            // code.
                            throw new DataManagerException(ex, Common.Exceptions.Enums.ExceptionType.DataException, ex.Number);
                        }
                        catch (DataManagerException ex)
                        {
                            // Rewraps the DataLogicException thrown above with the same type and
                            // code, so it is not caught by the general handler below and reported
                            // as ExceptionType.Exception.
                            throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
                        }
                        catch (Exception ex)
                        {
                            throw new DataManagerException(ex, Common.Exceptions.Enums.ExceptionType.Exception);
                        }
                    }
                }
            }
            // For example, three cursor rows give true and three messages; no rows give false and
            // an empty list.
            return messages.Count > 0;
        }

        public void SendData(string sender, string receiver, string filename, byte[] buffer)
        {
            // Sends with the subclass's SenderDirection.
            SendData(sender, receiver, filename, buffer, SenderDirection);
        }

        /// <summary>
        /// Uploads a document as a blob under the given sender, receiver and name. A nonzero result
        /// from SendDoc is raised as ExceptionType.DataLogicException.
        /// </summary>
        public void SendData(string sender, string receiver, string filename, byte[] buffer, int direction)
        {
            lock (Authorization.SyncRoot)
            {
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
                        // Parameters are bound by position, so the six Add calls below must keep
                        // the order result, vSender, vReceiver, vDocName, vDocXML, pDirection.
                        command.CommandText = $"begin :result := {PackageName}.SendDoc(:vSender, :vReceiver, :vDocName, :vDocXML, :pDirection); end;";

                        var p1 = new OracleParameter("result", OracleDbType.Int32)
                        {
                            Direction = ParameterDirection.Output,
                            DbType = DbType.Int32
                        };
                        command.Parameters.Add(p1);
                        var p2 = new OracleParameter("vSender", OracleDbType.Varchar2)
                        {
                            Direction = ParameterDirection.Input,
                            Value = sender
                        };
                        command.Parameters.Add(p2);
                        var p3 = new OracleParameter("vReceiver", OracleDbType.Varchar2)
                        {
                            Direction = ParameterDirection.Input,
                            Value = receiver
                        };
                        command.Parameters.Add(p3);
                        var p4 = new OracleParameter("vDocName", OracleDbType.Varchar2)
                        {
                            Direction = ParameterDirection.Input,
                            Value = filename
                        };
                        command.Parameters.Add(p4);
                        // The whole byte array is passed as a BLOB input value in a single call.
                        var p5 = new OracleParameter("vDocXML", OracleDbType.Blob)
                        {
                            Direction = ParameterDirection.Input,
                            Value = buffer
                        };
                        command.Parameters.Add(p5);
                        var p6 = new OracleParameter("pDirection", OracleDbType.Int32)
                        {
                            Direction = ParameterDirection.Input,
                            Value = direction
                        };
                        command.Parameters.Add(p6);

                        try
                        {
                            command.Connection = connection;
                            command.ExecuteNonQuery();
                        }
                        catch (OracleException ex)
                        {
                            throw new DataManagerException(ex, Common.Exceptions.Enums.ExceptionType.DataException, ex.Number);
                        }
                        catch (Exception ex)
                        {
                            throw new DataManagerException(ex, Common.Exceptions.Enums.ExceptionType.Exception);
                        }

                        // Checked outside the try because that try has no DataManagerException
                        // handler; thrown inside, the general catch would rewrap it as
                        // ExceptionType.Exception and lose the result code.
                        if (Convert.ToInt32(p1.Value) != 0)
                            throw new DataManagerException(null, Common.Exceptions.Enums.ExceptionType.DataLogicException, Convert.ToInt32(p1.Value));
                    }
                }
            }
        }


        public byte[] GetFile(IDbTransportShortMessage message, int direction)
        {
            lock (Authorization.SyncRoot)
            {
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
                        // Parameters are bound by position, so the Add order result, vReceiver,
                        // vDocName, vDocXML, pDirection must match the placeholders.
                        command.CommandText = $"begin :result := {PackageName}.ReceiveDoc(:vReceiver, :vDocName, :vDocXML, :pDirection); end;";

                        var p1 = new OracleParameter("result", OracleDbType.Int32)
                        {
                            Direction = ParameterDirection.Output,
                            DbType = DbType.Int32
                        };
                        command.Parameters.Add(p1);
                        // The message's Sender, as filled by ReceiveData, is bound to vReceiver;
                        // DeleteFile binds the same value, so both calls address a document by the
                        // same pair of Sender and FileName.
                        var p2 = new OracleParameter("vReceiver", OracleDbType.Varchar2)
                        {
                            Direction = ParameterDirection.Input,
                            Value = message.Sender
                        };
                        command.Parameters.Add(p2);
                        var p3 = new OracleParameter("vDocName", OracleDbType.Varchar2)
                        {
                            Direction = ParameterDirection.Input,
                            Value = message.FileName
                        };
                        command.Parameters.Add(p3);
                        // Output BLOB; the driver fills it with an OracleBlob tied to this
                        // connection.
                        var p4 = new OracleParameter("vDocXML", OracleDbType.Blob)
                        {
                            Direction = ParameterDirection.Output
                        };
                        command.Parameters.Add(p4);
                        var p5 = new OracleParameter("pDirection", OracleDbType.Int32)
                        {
                            Direction = ParameterDirection.Input,
                            Value = direction
                        };
                        command.Parameters.Add(p5);

                        try
                        {
                            command.Connection = connection;
                            command.ExecuteNonQuery();
                            // Checked inside the try, which works here because the
                            // DataManagerException handler below keeps the DataLogicException type
                            // and code.
                            if (Convert.ToInt32(p1.Value) != 0)
                                throw new DataManagerException(null, Common.Exceptions.Enums.ExceptionType.DataLogicException, Convert.ToInt32(p1.Value));

                            // The bytes are read out of the OracleBlob while the connection is
                            // still open, since the LOB is read through that connection and the
                            // using block closes it on return.
                            return ((OracleBlob) p4.Value).Value;
                        }
                        catch (OracleException ex)
                        {
                            throw new DataManagerException(ex, Common.Exceptions.Enums.ExceptionType.DataException, ex.Number);
                        }
                        catch (DataManagerException ex)
                        {
                            // Same rewrap as in ReceiveData, so a nonzero result keeps its
                            // DataLogicException type and code.
                            throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
                        }
                        catch (Exception ex)
                        {
                            throw new DataManagerException(ex, Common.Exceptions.Enums.ExceptionType.Exception);
                        }
                    }
                }
            }
        }

        public byte[] GetFile(IDbTransportShortMessage message)
        {
            // Fetches with the subclass's ReceiveDirection, the same default ReceiveData uses, so
            // a message listed by the one-argument ReceiveData is looked up under the same
            // direction.
            return GetFile(message, ReceiveDirection);
        }

        public void DeleteFile(IDbTransportShortMessage message)
        {
            // Deletes under ReceiveDirection, matching the default used to list and fetch the
            // message.
            DeleteFile(message, ReceiveDirection);
        }

        public void DeleteFile(IDbTransportShortMessage message, int direction)
        {
            lock (Authorization.SyncRoot)
            {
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
                        // Parameters are bound by position, so the Add order result, vReceiver,
                        // vDocName, pDirection must match the placeholders.
                        command.CommandText = $"begin :result := {PackageName}.DeleteDoc(:vReceiver, :vDocName, :pDirection); end;";

                        var p1 = new OracleParameter("result", OracleDbType.Int32)
                        {
                            Direction = ParameterDirection.Output,
                            DbType = DbType.Int32
                        };
                        command.Parameters.Add(p1);
                        var p2 = new OracleParameter("vReceiver", OracleDbType.Varchar2)
                        {
                            Direction = ParameterDirection.Input,
                            Value = message.Sender
                        };
                        command.Parameters.Add(p2);
                        var p3 = new OracleParameter("vDocName", OracleDbType.Varchar2)
                        {
                            Direction = ParameterDirection.Input,
                            Value = message.FileName
                        };
                        command.Parameters.Add(p3);
                        var p4 = new OracleParameter("pDirection", OracleDbType.Int32)
                        {
                            Direction = ParameterDirection.Input,
                            Value = direction
                        };
                        command.Parameters.Add(p4);

                        try
                        {
                            command.Connection = connection;
                            command.ExecuteNonQuery();
                        }
                        catch (OracleException ex)
                        {
                            throw new DataManagerException(ex, Common.Exceptions.Enums.ExceptionType.DataException, ex.Number);
                        }
                        catch (Exception ex)
                        {
                            throw new DataManagerException(ex, Common.Exceptions.Enums.ExceptionType.Exception);
                        }

                        // Checked after the try for the same reason as in SendData. A nonzero code
                        // raises ExceptionType.DataLogicException with that code.
                        if (Convert.ToInt32(p1.Value) != 0)
                            throw new DataManagerException(null, Common.Exceptions.Enums.ExceptionType.DataLogicException, Convert.ToInt32(p1.Value));
                    }
                }
            }
        }

        #endregion
    }
}
