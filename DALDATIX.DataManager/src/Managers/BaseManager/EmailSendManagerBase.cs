/*
 * Wraps the PKG_MAIL functions of an Oracle database so callers can look up mail contacts, reserve
 * a mail ID, store a body, attachments and receivers under that ID, and mark the mail as sent. All
 * six public methods follow one pattern: take the Authorization.SyncRoot lock, get a fresh
 * connection from _dbManager, run an anonymous PL/SQL block that assigns the function result to
 * :result, and map failures onto exception types. A failed Open becomes an AuthorizationException,
 * and an OracleException becomes a DataManagerException of type DataException carrying the Oracle
 * error number. Any other failure becomes ExceptionType.Exception, and a non-zero status code
 * becomes DataLogicException with that code. The long returned by GetMailID is the only state the
 * calls share: it is the IdEmail key every later write takes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using DALDATIX.DataManager.Common;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Exceptions.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using Oracle.DataAccess.Client;
using DALDATIX.DataManager.DBManager;
using System.IO;
using DALDATIX.DataManager.DataObjects;

namespace DALDATIX.DataManager.Managers.BaseManager
{
    /// <summary>
    /// Each method opens its own connection, runs one package function that returns a status code,
    /// and closes the connection; no transaction spans several calls.
    /// </summary>
    internal abstract class EmailSendManagerBase : IEmailSendManager
    {
        /// <summary>
        /// Supplies a new OracleConnection on each call; every method disposes the connection it
        /// gets before returning.
        /// </summary>
        protected DbConfigurationManager _dbManager;
        /// <summary>
        /// Every command text calls PackageName.&lt;function&gt;, so changing this value redirects
        /// all six database calls at once.
        /// </summary>
        protected const string PackageName = "PKG_MAIL";

        /// <summary>
        /// No null check is made, so a null dbManager only fails at the first GetConnection call,
        /// as a NullReferenceException thrown inside the lock.
        /// </summary>
        protected EmailSendManagerBase(DbConfigurationManager dbManager)
        {
            _dbManager = dbManager;
        }

        #region IEmailSendManager Members

        /// <summary>
        /// Finds contacts matching the fields of findeData; emailYesNo is passed through to the
        /// procedure unchanged.
        /// </summary>
        public List<IMailReceiver> GetVELVAZOContacts(IMailReceiver findeData, int emailYesNo)
        {
            // Filled only inside the reader loop; if any exception is thrown the list is dropped,
            // so a caller never receives a partially read result.
            List<IMailReceiver> receiversList = new List<IMailReceiver>();

            // Every call takes the shared Authorization.SyncRoot lock for the whole round trip, so
            // mail operations are serialized with any other code that locks on it.
            lock (Authorization.SyncRoot)
            {
                // The using block disposes the connection on every exit path, including the
                // exceptions raised below, so no call leaves a connection open.
                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        connection.Open();
                    }
                    catch (Exception ex)
                    {
                        // Any failure to open the connection is reported as an
                        // AuthorizationException, not as a DataManagerException.
                        throw new AuthorizationException(ex);
                    }

                    // The command is built before it gets its connection; the connection is
                    // assigned only after all parameters are added.
                    using (OracleCommand command = new OracleCommand())
                    {
                        // Parameters are bound by position, not by name, so the order of
                        // Parameters.Add below must match the placeholders in this text exactly.
                        command.CommandText = "begin :result := "+PackageName+".GetVELVAZOContacts(:pCFMCODE, :pOPFCODE, :pSourceTypeID, :pEmailYesNo, :pSHORTNAME, :pResCursor); end;";

                        // Output slot for the function's status code; 0 means success and any
                        // other value is raised as a DataLogicException carrying that code.
                        OracleParameter result = new OracleParameter("result", OracleDbType.Int32);
                        result.Direction = ParameterDirection.Output;
                        result.DbType = DbType.Int32;
                        // The four search values come from findeData: IdContact, ID, SourceType
                        // and FullName feed pCFMCODE, pOPFCODE, pSourceTypeID and pSHORTNAME in
                        // that order.
                        OracleParameter pCFMCODE = new OracleParameter("pCFMCODE", OracleDbType.Int64);
                        // findeData must be a MailReceiver instance, or these casts throw
                        // InvalidCastException before any database call is made.
                        pCFMCODE.Value = ((MailReceiver)findeData).IdContact;
                        OracleParameter pOPFCODE = new OracleParameter("pOPFCODE", OracleDbType.Int64);
                        pOPFCODE.Value = ((MailReceiver)findeData).ID;
                        OracleParameter pSourceTypeID = new OracleParameter("pSourceTypeID", OracleDbType.Int32);
                        pSourceTypeID.Value = ((MailReceiver)findeData).SourceType;
                        OracleParameter pEmailYesNo = new OracleParameter("pEmailYesNo", OracleDbType.Int32);
                        pEmailYesNo.Value = emailYesNo;
                        // FullName is sent as NVarchar2, unlike the Varchar2 text parameters of
                        // the save methods.
                        OracleParameter pSHORTNAME = new OracleParameter("pSHORTNAME", OracleDbType.NVarchar2);
                        pSHORTNAME.Value = ((MailReceiver)findeData).FullName;
                        OracleParameter pResCursor = new OracleParameter("pResCursor", OracleDbType.RefCursor);
                        // The cursor comes back through this parameter and is what ExecuteReader
                        // enumerates; the row columns read below must match the cursor's column
                        // names.
                        pResCursor.Direction = ParameterDirection.ReturnValue;
                        
                        // result goes first because :result is the first placeholder; swapping,
                        // for example, the pCFMCODE and pOPFCODE lines would pass ID as the
                        // contact code with no error, since both are Int64.
                        command.Parameters.Add(result);
                        command.Parameters.Add(pCFMCODE);
                        command.Parameters.Add(pOPFCODE);
                        command.Parameters.Add(pSourceTypeID);
                        command.Parameters.Add(pEmailYesNo);
                        command.Parameters.Add(pSHORTNAME);
                        command.Parameters.Add(pResCursor);
                        
                        command.Connection = connection;

                        try
                        {
                            // The status code is read only after the reader is open, since the
                            // anonymous block has run by then; rows are not read when the status
                            // is non-zero.
                            using (OracleDataReader dataReader = command.ExecuteReader())
                            {
                                // A non-zero code aborts before the first row is read, so the
                                // caller gets an exception rather than a list.
                                if (Convert.ToInt32(result.Value) != 0)
                                {
                                    // The inner exception is null because nothing failed in the
                                    // driver; the status code passed as the last argument is the
                                    // only detail.
                                    throw new DataManagerException(null, DALDATIX.DataManager.Common.Exceptions.Enums.ExceptionType.DataLogicException, Convert.ToInt32(result.Value));
                                }

                                // Each cursor row becomes one MailReceiver, added in the order the
                                // cursor returns them.
                                while (dataReader.Read())
                                {
                                    // For orgcode and cfmcode, DBNull.Value.ToString() gives "",
                                    // which yields null, while "15" yields 15. The other text
                                    // columns turn DBNull into "" rather than null. IdContact and
                                    // ID use Convert.ToInt64 directly, so a DBNull there throws
                                    // InvalidCastException, which the catch-all turns into
                                    // ExceptionType.Exception.
                                    MailReceiver tmpItem = new MailReceiver()
                                    {
                                        IdContact = Convert.ToInt64(dataReader["cfmcontactid"]),
                                        ID = Convert.ToInt64(dataReader["cfmid"]),
                                        ORGCode = (!string.IsNullOrEmpty(dataReader["orgcode"].ToString()) ? (int?)Convert.ToInt32(dataReader["orgcode"]) : (int?)null),
                                        SFMCode = (!string.IsNullOrEmpty(dataReader["cfmcode"].ToString()) ? (int?)Convert.ToInt32(dataReader["cfmcode"]) : (int?)null),
                                        FullName = dataReader["fullname"].ToString(),
                                        LastName = dataReader["lastname"].ToString(),
                                        FirstName = dataReader["firstname"].ToString(),
                                        MiddleName = dataReader["middlename"].ToString(),
                                        Email = dataReader["emails"].ToString(),
                                        PersonalNumber = dataReader["pers_number"].ToString()
                                    };

                                    // Rows are not deduplicated; a contact returned twice by the
                                    // cursor appears twice in the list.
                                    receiversList.Add(tmpItem);
                                }
                            }
                        }
                        catch (DataManagerException ex)
                        {
                            // The status-code exception raised inside the try is caught here
                            // first, so it keeps its type and code instead of becoming
                            // ExceptionType.Exception; the catch order matters.
                            throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
                        }
                        catch (OracleException ex)
                        {
                            // Using the Oracle error number as ErrorCode lets callers tell driver
                            // errors (DataException with an ORA number) from package status codes
                            // (DataLogicException).
                            throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (Exception ex)
                        {
                            // Anything else, such as a column name missing from the cursor or a
                            // failed conversion, arrives here and carries no error code.
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }
                    }
                }
            }

            // An empty list means the procedure returned status 0 with no matching rows.
            return receiversList;
        }

        /// <summary>
        /// Reserves an identifier from the database; it is the IdEmail passed to the save methods
        /// that follow.
        /// </summary>
        public long GetMailID()
        {
            // The lock is taken before the connection is requested, so threads waiting for it hold
            // no connection while they wait.
            lock (Authorization.SyncRoot)
            {
                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        connection.Open();
                    }
                    catch (Exception ex)
                    {
                        throw new AuthorizationException(ex);
                    }

                    using (OracleCommand command = new OracleCommand())
                    {
                        // The function takes no arguments; its return value is the new ID itself.
                        command.CommandText = "begin :result := " + PackageName + ".GetMailID(); end;";

                        // Declared Int64, unlike the Int32 status slot of the other methods,
                        // because the value is the ID and not a status code.
                        OracleParameter result = new OracleParameter("result", OracleDbType.Int64);
                        result.Direction = ParameterDirection.Output;
                        result.DbType = DbType.Int64;
                        
                        command.Parameters.Add(result);
                        try
                        {
                            command.Connection = connection;
                            // The output value can be read only after ExecuteNonQuery returns,
                            // which is why the conversion below comes after the try.
                            command.ExecuteNonQuery();
                        }
                        catch (OracleException ex)
                        {
                            throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (Exception ex)
                        {
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }

                        // A null result from the function makes Convert.ToInt64 return 0, and no
                        // status code is checked for this call.
                        return Convert.ToInt64(result.Value);
                    }
                }
            }            
        }

        /// <summary>
        /// Stores the subject and body for a mail ID obtained from GetMailID.
        /// </summary>
        public void SaveMailBody(long IdEmail, string eMailSubject, string eMailText)
        {
            lock (Authorization.SyncRoot)
            {
                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        connection.Open();
                    }
                    catch (Exception ex)
                    {
                        throw new AuthorizationException(ex);
                    }

                    using (OracleCommand command = new OracleCommand())
                    {
                        // Subject and body are both bound as Varchar2 in the order mail ID,
                        // subject, body.
                        command.CommandText = "begin :result := " + PackageName + ".SaveMailBody(:pMailID, :pMailSubject, :pMailBody); end;";

                        OracleParameter result = new OracleParameter("result", OracleDbType.Int32);
                        result.Direction = ParameterDirection.Output;
                        result.DbType = DbType.Int32;
                        OracleParameter pMailID = new OracleParameter("pMailID", OracleDbType.Int64);
                        pMailID.Direction = ParameterDirection.Input;
                        pMailID.Value = IdEmail;
                        OracleParameter pMailSubject = new OracleParameter("pMailSubject", OracleDbType.Varchar2);
                        pMailSubject.Direction = ParameterDirection.Input;
                        pMailSubject.Value = eMailSubject;
                        OracleParameter pMailBody = new OracleParameter("pMailBody", OracleDbType.Varchar2);
                        pMailBody.Direction = ParameterDirection.Input;
                        pMailBody.Value = eMailText;

                        // The Add order result, pMailID, pMailSubject, pMailBody mirrors the
                        // placeholders, as positional binding requires.
                        command.Parameters.Add(result);
                        command.Parameters.Add(pMailID);
                        command.Parameters.Add(pMailSubject);
                        command.Parameters.Add(pMailBody);

                        try
                        {
                            command.Connection = connection;
                            // The status is read after this call, once the block has assigned
                            // :result.
                            command.ExecuteNonQuery();
                        }
                        catch (OracleException ex)
                        {
                            throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (Exception ex)
                        {
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }

                        // The status check sits outside the try so that a non-zero code is raised
                        // as ExceptionType.DataLogicException and is not rewrapped by the catch-all as ExceptionType.Exception.
                        if (Convert.ToInt32(result.Value) != 0)
                        {
                            // Same mapping as the other save methods: null inner exception,
                            // DataLogicException, and the package's code as ErrorCode.
                            throw new DataManagerException(null, DALDATIX.DataManager.Common.Exceptions.Enums.ExceptionType.DataLogicException, Convert.ToInt32(result.Value));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the attachment from disk and stores its content as a BLOB together with its name,
        /// type, size, date and path.
        /// </summary>
        public void SaveMailAttachmentFile(long IdEmail, string fileName, string fileType, string fileSize, DateTime fileDate, string filePath)
        {
            // The attachment file is read while this lock and an open connection are held, so a
            // slow or large read delays every other call that locks on Authorization.SyncRoot.
            lock (Authorization.SyncRoot)
            {
                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        connection.Open();
                    }
                    catch (Exception ex)
                    {
                        throw new AuthorizationException(ex);
                    }

                    using (OracleCommand command = new OracleCommand())
                    {
                        // Seven arguments follow the status slot; pFileContent is bound only after
                        // the file has been read, but still last.
                        command.CommandText = "begin :result := " + PackageName + ".SaveMailAttachments(:pMailID, :pFileName, :pFileType, :pFileSize, :pFileDate, :pFilePath, :pFileContent); end;";

                        OracleParameter result = new OracleParameter("result", OracleDbType.Int32);
                        result.Direction = ParameterDirection.Output;
                        result.DbType = DbType.Int32;
                        OracleParameter pMailID = new OracleParameter("pMailID", OracleDbType.Int64);
                        pMailID.Direction = ParameterDirection.Input;
                        pMailID.Value = IdEmail;
                        OracleParameter pFileName = new OracleParameter("pFileName", OracleDbType.Varchar2);
                        pFileName.Direction = ParameterDirection.Input;
                        pFileName.Value = fileName;
                        OracleParameter pFileType = new OracleParameter("pFileType", OracleDbType.Varchar2);
                        pFileType.Direction = ParameterDirection.Input;
                        pFileType.Value = fileType;
                        // fileSize is stored exactly as the caller's string; it is not derived
                        // from the file, so it can differ from the byte count actually sent.
                        OracleParameter pFileSize = new OracleParameter("pFileSize", OracleDbType.Varchar2);
                        pFileSize.Direction = ParameterDirection.Input;
                        pFileSize.Value = fileSize;
                        // Oracle DATE keeps date and time to the second, so any fractional seconds
                        // in fileDate are lost.
                        OracleParameter pFileDate = new OracleParameter("pFileDate", OracleDbType.Date);
                        pFileDate.Direction = ParameterDirection.Input;
                        pFileDate.Value = fileDate;
                        OracleParameter pFilePath = new OracleParameter("pFilePath", OracleDbType.Varchar2);
                        pFilePath.Direction = ParameterDirection.Input;
                        // filePath is stored as given, without fileName or the extension appended.
                        pFilePath.Value = filePath;

                        command.Parameters.Add(result);
                        command.Parameters.Add(pMailID);
                        command.Parameters.Add(pFileName);
                        command.Parameters.Add(pFileType);
                        command.Parameters.Add(pFileSize);
                        command.Parameters.Add(pFileDate);
                        command.Parameters.Add(pFilePath);


                        // The full path is built as path, backslash, name, dot, type, so fileType
                        // is the extension without its leading dot; for example "C:\\Out",
                        // "report", "pdf" gives "C:\\Out\\report.pdf".
                        FileStream fs = new FileStream(filePath + "\\" + fileName + "." + fileType, FileMode.Open, FileAccess.Read);
                        // If the file is missing, the FileStream constructor throws
                        // FileNotFoundException before this line and outside any try, so it
                        // reaches the caller unwrapped rather than as a DataManagerException; the
                        // using still disposes the connection.
                        BinaryReader br = new BinaryReader(fs);
                        // The whole file is loaded into memory, and the cast to int limits it to
                        // files under 2 GB.
                        byte[] b_image = br.ReadBytes((int)fs.Length);
                        // The file is closed before the database call, so it is not held open
                        // during ExecuteNonQuery.
                        br.Close();
                        fs.Close();

                        // The BLOB value is the whole byte array; Size matches its length, for
                        // example 1024 for a 1 KB file, and an empty file gives a zero-length
                        // array.
                        OracleParameter pfileContent = new OracleParameter("pFileContent", OracleDbType.Blob);
                        pfileContent.Direction = ParameterDirection.Input;
                        pfileContent.Size = b_image.Length;
                        pfileContent.Value = b_image;
                        // pFileContent is added last because it is the last placeholder in the
                        // command text.
                        command.Parameters.Add(pfileContent);


                        try
                        {
                            command.Connection = connection;
                            // Metadata and content are stored in this single call; no partial row
                            // is written by the client if it fails.
                            command.ExecuteNonQuery();
                        }
                        catch (OracleException ex)
                        {
                            throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (Exception ex)
                        {
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }

                        // A non-zero code from SaveMailAttachments is raised after the file has
                        // been read and sent.
                        if (Convert.ToInt32(result.Value) != 0)
                        {
                            throw new DataManagerException(null, DALDATIX.DataManager.Common.Exceptions.Enums.ExceptionType.DataLogicException, Convert.ToInt32(result.Value));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Links one contact to a mail ID with the given transport.
        /// </summary>
        public void SaveReceiver(long IdEmail, long IdSFM, long IdContact, int idTransport)
        {
            // Each receiver needs its own call on a fresh connection, so linking ten contacts
            // opens and closes ten connections one after another.
            lock (Authorization.SyncRoot)
            {
                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        connection.Open();
                    }
                    catch (Exception ex)
                    {
                        throw new AuthorizationException(ex);
                    }

                    using (OracleCommand command = new OracleCommand())
                    {
                        // IdSFM is bound to pCFMID and IdContact to pVELVAZOContactID; the C#
                        // names differ from the placeholder names, so the mapping follows only the
                        // Add order.
                        command.CommandText = "begin :result := " + PackageName + ".SaveReceiver(:pMailID, :pCFMID, :pVELVAZOContactID, :pTransportID); end;";

                        OracleParameter result = new OracleParameter("result", OracleDbType.Int32);
                        result.Direction = ParameterDirection.Output;
                        result.DbType = DbType.Int32;
                        OracleParameter pMailID = new OracleParameter("pMailID", OracleDbType.Int64);
                        pMailID.Direction = ParameterDirection.Input;
                        pMailID.Value = IdEmail;
                        OracleParameter pCFMID = new OracleParameter("pCFMID", OracleDbType.Int64);
                        pCFMID.Direction = ParameterDirection.Input;
                        pCFMID.Value = IdSFM;
                        OracleParameter pVELVAZOContactID = new OracleParameter("pVELVAZOContactID", OracleDbType.Int64);
                        pVELVAZOContactID.Direction = ParameterDirection.Input;
                        pVELVAZOContactID.Value = IdContact;
                        OracleParameter pTransportID = new OracleParameter("pTransportID", OracleDbType.Int32);
                        pTransportID.Direction = ParameterDirection.Input;
                        pTransportID.Value = idTransport;

                        // Add order result, pMailID, pCFMID, pVELVAZOContactID, pTransportID
                        // matches the placeholder order.
                        command.Parameters.Add(result);
                        command.Parameters.Add(pMailID);
                        command.Parameters.Add(pCFMID);
                        command.Parameters.Add(pVELVAZOContactID);
                        command.Parameters.Add(pTransportID);
                        
                        try
                        {
                            command.Connection = connection;
                            command.ExecuteNonQuery();
                        }
                        catch (OracleException ex)
                        {
                            throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (Exception ex)
                        {
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }

                        // A rejected receiver raises a DataLogicException but leaves any receivers
                        // saved by earlier calls in place, since each call runs on its own
                        // connection.
                        if (Convert.ToInt32(result.Value) != 0)
                        {
                            throw new DataManagerException(null, DALDATIX.DataManager.Common.Exceptions.Enums.ExceptionType.DataLogicException, Convert.ToInt32(result.Value));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marks the mail with this ID as sent.
        /// </summary>
        public void SaveSendedMail(long IdEmail)
        {
            lock (Authorization.SyncRoot)
            {
                using (OracleConnection connection = _dbManager.GetConnection())
                {
                    try
                    {
                        connection.Open();
                    }
                    catch (Exception ex)
                    {
                        throw new AuthorizationException(ex);
                    }

                    using (OracleCommand command = new OracleCommand())
                    {
                        // Only the ID is sent; nothing on this side checks that a body,
                        // attachments or receivers were saved first, so any such rule can only
                        // come back through the status code.
                        command.CommandText = "begin :result := " + PackageName + ".SaveSendedMail(:pMailID); end;";

                        OracleParameter result = new OracleParameter("result", OracleDbType.Int32);
                        result.Direction = ParameterDirection.Output;
                        result.DbType = DbType.Int32;
                        OracleParameter pMailID = new OracleParameter("pMailID", OracleDbType.Int64);
                        pMailID.Direction = ParameterDirection.Input;
                        pMailID.Value = IdEmail;

                        command.Parameters.Add(result);
                        command.Parameters.Add(pMailID);

                        try
                        {
                            command.Connection = connection;
                            // As with the other writes, the status slot is filled once this
                            // returns.
                            command.ExecuteNonQuery();
                        }
                        catch (OracleException ex)
                        {
                            throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
                        }
                        catch (Exception ex)
                        {
                            throw new DataManagerException(ex, ExceptionType.Exception);
                        }

                        if (Convert.ToInt32(result.Value) != 0)
                        {
                            // The package code for the rejected ID is the ErrorCode of the
                            // DataLogicException.
                            throw new DataManagerException(null, DALDATIX.DataManager.Common.Exceptions.Enums.ExceptionType.DataLogicException, Convert.ToInt32(result.Value));
                        }
                    }
                }
            }
        }

        #endregion
    }
}
