/*
 * Reads and writes SFM messages in Oracle by calling functions of the PKG_MESSAGES_VELVAZO
 * package, plus one passport function, through anonymous PL/SQL blocks. Every method that builds a
 * command opens its own connection from DbManager and adds parameters in the same order as the
 * placeholders. Where :result is a status, any non-zero value becomes a DataLogicException
 * carrying that code. The list methods map each cursor row to SFMDocumentInfo, keep rows whose
 * numeric fields fail to convert, and report their IDs through errors, while the single-document
 * load rejects such a row. All database methods except LoadShortData and GetTickets hold
 * Authorization.SyncRoot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Oracle.DataAccess.Client;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Exceptions.Enums;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.DataManager.DataObjects;
using DALDATIX.DataManager.DBManager;
using DALDATIX.DataManager.Helper;
using System.Data;

namespace DALDATIX.DataManager.Managers
{
	/// <summary>
	/// Менеджер по работе с документами СФМ.
	/// </summary>
	internal class SFMDocumentManager : BaseManager.DocumentManagerBase, ISFMDocumentManager
	{
		/// <summary>
		/// Конструктор.
		/// </summary>
		/// <param name="dbManager">Менеджер для работы с БД.</param>
		internal SFMDocumentManager(DbConfigurationManager dbManager) : base(dbManager) { }

		/// <summary>
		/// Форматирует строку вывода номера документа.
		/// </summary>
		/// <param name="postedDate">Дата размещения документа.</param>
		/// <param name="documentNumber">Номер документа.</param>
		/// <param name="status">Статус документа.</param>
		/// <param name="stage">Этап работы над документом.</param>
		/// <returns>Сформированная строка вывода номера документа.</returns>
		private string GetDocumentNumberStr(DateTime? postedDate, decimal? documentNumber, int? status, int? stage)
		{
			// A null documentNumber gives an empty string here, and the prefixed form below would
			// then be "yyyyMMdd-" with nothing after the dash.
			var docNumberStr = documentNumber.ToString();
			// Only confirmed documents that are past the SfmSend stage and have a posted date get
			// the date prefix. For example, number 42 posted on a given day becomes "<that day as
			// yyyyMMdd>-42"; any other document shows the bare number.
			if (status == (int)DocumentStatus.Accepted && stage != (int)DocumentStage.SfmSend && postedDate != null)
			{
				// Only the calendar date of postedDate goes into the prefix; its time of day is
				// dropped. The yyyyMMdd pattern puts year, month and day in that order with
				// leading zeros, so prefixes sort the same way as the dates they come from.
				docNumberStr = string.Format("{0}-{1}", postedDate.Value.ToString("yyyyMMdd"), documentNumber);
			}
			// The result is never null. With no number and no prefix, it is the empty string that
			// a null Nullable ToString returns.
			return docNumberStr;
		}

		/// <summary>
		/// Every stored procedure call in this manager, except the passport lookup, is qualified
		/// with this package name.
		/// </summary>
		protected override string PackageName { get { return "PKG_MESSAGES_VELVAZO"; } }

		/// <summary>
		/// Returns every message in the list selected by status. Rows whose numeric fields fail to
		/// convert are still returned, and their IDs are reported through errors as a
		/// comma-separated string. errors stays null when every row converted.
		/// </summary>
		protected override List<IDocumentInfo> GetAllFiltered(DocumentStatus status, out string errors)
		{
			// errors starts as null and is replaced only after every row has been read, so a call
			// that throws part way never reports a partial list of IDs.
			errors = null;
			// All database work in this manager runs under the shared authorization lock, so calls
			// made through it never overlap.
			lock (Authorization.SyncRoot)
			{
				// The list is created inside the lock. The return below runs after the reader,
				// command and connection have been disposed, and the lock is still held at that
				// point.
				var result = new List<IDocumentInfo>();
				// The using block disposes the connection from DbManager on every exit path,
				// including the rethrows below. Apart from GetPassport, no method here closes a
				// connection explicitly.
				using (var connection = DbManager.GetConnection())
				{
					// Opening has its own try, so only a failure to connect becomes an
					// AuthorizationException. Everything after this point is classified by the
					// catch blocks around execution.
					try
					{
						// Any failure to open the connection is surfaced as an
						// AuthorizationException rather than a database error.
						connection.Open();
					}
					catch (Exception ex)
					{
						throw new AuthorizationException(ex);
					}

					// A bare OracleCommand is created here and bound to the connection just before
					// execution. GetChildsByType differs, because it creates its command from the
					// connection.
					using (var command = new OracleCommand())
					{
						// ODP.NET binds parameters by position by default, so the order of the
						// Parameters.Add calls below must match the placeholder order in this
						// text: result, pResCursor, pListID.
						command.CommandText = "begin :result := " + PackageName + ".Get_MessagesList(:pResCursor, :pListID); end;";
						// :result receives the integer the PL/SQL function returns, and 0 is the
						// only value treated as success. It is an Output parameter because the
						// anonymous block assigns it, not because the command text is a plain
						// function call.
						var paramResult = new OracleParameter("result", OracleDbType.Int32)
						{
							Direction = ParameterDirection.Output,
							DbType = DbType.Int32
						};
						// The rows read below come from this cursor: the code relies on
						// ExecuteReader exposing it as the reader's result set.
						var pResCursor = new OracleParameter("pResCursor", OracleDbType.RefCursor) { Direction = ParameterDirection.ReturnValue };
						var pListID = new OracleParameter("pListID", OracleDbType.Int32)
						{
							Direction = ParameterDirection.Input
						};

						command.Parameters.Add(paramResult);
						command.Parameters.Add(pResCursor);
						command.Parameters.Add(pListID);

						// The enum's integer value selects which list the procedure returns.
						pListID.Value = (int)status;

						// Execution and the mapping of every row share one try. A conversion error
						// that throws in any row therefore discards the whole list and reaches the
						// caller as a DataManagerException.
						try
						{
							command.Connection = connection;
							// ExecuteReader runs the block once, and the output parameters,
							// including paramResult, are filled by this call before any row is
							// read.
							using (var reader = command.ExecuteReader())
							{
								// The function result is read only after execution. Any non-zero
								// value is a procedure-level failure and is rethrown with that
								// code as a ExceptionType.DataLogicException.
								if (Convert.ToInt32(paramResult.Value) != 0)
								{
									// The first argument, which elsewhere receives the caught
									// exception, is null here, and the status code is carried as
									// the third argument. The DataManagerException clause below
									// wraps it once more with the same type and code.
									throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(paramResult.Value));
								}

								// Ordinals are looked up once, before the loop, and only when
								// there are rows, so an empty cursor never needs the columns to
								// exist.
								if (reader.HasRows)
								{
									// Columns are found by name, so only the names have to match
									// between this code and the procedure's cursor. The order of
									// the cursor columns does not matter.
									var IDordinal = MyConvert.GetOrdinal(reader, "MESS_VELVAZO_ID");
									var RECEIVE_DATEordinal = MyConvert.GetOrdinal(reader, "RECEIVE_DATE");
									var CFMCODEordinal = MyConvert.GetOrdinal(reader, "CFMCODE");
									var IDTypeOperationordinal = MyConvert.GetOrdinal(reader, "IDTypeOperation");
									var IDViewOperationordinal = MyConvert.GetOrdinal(reader, "IDViewOperation");
									var OperationNumberordinal = MyConvert.GetOrdinal(reader, "OperationNumber");
									var CurrencyCodeordinal = MyConvert.GetOrdinal(reader, "CurrencyCode");
									var AmountCurrencyordinal = MyConvert.GetOrdinal(reader, "AmountCurrency");
									var AmountCurrencyTengeordinal = MyConvert.GetOrdinal(reader, "AmountCurrencyTenge");
									var DocOperationNameordinal = MyConvert.GetOrdinal(reader, "DocOperationName");
									var DocOperationNumberordinal = MyConvert.GetOrdinal(reader, "DocOperationNumber");

									var workstageordinal = MyConvert.GetOrdinal(reader, "workstage");
									var messtypeordinal = MyConvert.GetOrdinal(reader, "MESSTYPE");
									var messdateordinal = MyConvert.GetOrdinal(reader, "MESSDATE");
									var statusordinal = MyConvert.GetOrdinal(reader, "STATUS");
									var versionordinal = MyConvert.GetOrdinal(reader, "VERSION");
									// The variable named guid holds the ordinal of
									// DOCUMENTUNIQUEIDENTIFIER, which is read as a string into
									// ExternalID. The VERSION column is the one converted with
									// ToGuid.
									var guid = MyConvert.GetOrdinal(reader, "DOCUMENTUNIQUEIDENTIFIER");
									var updateversionordinal = MyConvert.GetOrdinal(reader, "updateversion");
									var datereleaseordinal = MyConvert.GetOrdinal(reader, "daterelease");
									var senderordinal = MyConvert.GetOrdinal(reader, "sender");
									var receiverordinal = MyConvert.GetOrdinal(reader, "receiver");
									var messnumberordinal = MyConvert.GetOrdinal(reader, "messnumber");
									var messdoctypeordinal = MyConvert.GetOrdinal(reader, "messdoctype");
									var messreasonordinal = MyConvert.GetOrdinal(reader, "messreason");
									var statusnameordinal = MyConvert.GetOrdinal(reader, "statusname");
									var operstatusordinal = MyConvert.GetOrdinal(reader, "operstatus");

									// One entry is added per row that had any bad field, even if
									// several fields in that row failed, because the flag is
									// shared by the whole row.
									var errorMessages = new List<string>();
									while (reader.Read())
									{
										var item = new SFMDocumentInfo();
										// Conversion helpers set this flag instead of throwing, so
										// one bad column does not stop the whole row from loading.
										bool hasBadFields = false;

										// When ToInt64 yields null, the null-coalescing operator
										// makes the item's ID 0. Such a row is still added to the
										// result, with ID 0.
										item.ID = MyConvert.ToInt64(reader, IDordinal, ref hasBadFields) ?? 0;
										// The date, string and Guid conversions take no
										// hasBadFields flag, so problems in those columns never
										// add the row's ID to errors.
										item.PostedDate = MyConvert.ToDateTime(reader, RECEIVE_DATEordinal);
										item.CodeSFM = MyConvert.ToInt32(reader, CFMCODEordinal, ref hasBadFields);

										item.IDTypeOperation = MyConvert.ToInt32(reader, IDTypeOperationordinal, ref hasBadFields);
										item.IDViewOperation = MyConvert.ToInt32(reader, IDViewOperationordinal, ref hasBadFields);
										item.OperationNumber = MyConvert.ToString(reader, OperationNumberordinal);
										item.CurrencyCode = MyConvert.ToInt32(reader, CurrencyCodeordinal, ref hasBadFields);

										item.AmountCurrency = MyConvert.ToDecimal(reader, AmountCurrencyordinal, ref hasBadFields);
										item.AmountCurrencyTenge = MyConvert.ToDecimal(reader, AmountCurrencyTengeordinal, ref hasBadFields);
										item.DocOperationName = MyConvert.ToString(reader, DocOperationNameordinal);
										item.DocOperationNumber = MyConvert.ToString(reader, DocOperationNumberordinal);

										// WorkStage and Status feed GetDocumentNumberStr further
										// down. If either conversion yields null, the
										// accepted-status test there is false, and the number
										// falls back to its bare form without a date prefix.
										item.WorkStage = MyConvert.ToInt32(reader, workstageordinal, ref hasBadFields);
										item.MessageType = MyConvert.ToInt32(reader, messtypeordinal, ref hasBadFields);
										item.CreatedDate = MyConvert.ToDateTime(reader, messdateordinal);
										item.Status = MyConvert.ToInt32(reader, statusordinal, ref hasBadFields);
										item.DocumentVersion = MyConvert.ToGuid(reader, versionordinal);
										item.ExternalID = MyConvert.ToString(reader, guid);
										item.UpdateVersion = MyConvert.ToString(reader, updateversionordinal);
										item.DateRelease = MyConvert.ToDateTime(reader, datereleaseordinal);
										item.Sender = MyConvert.ToString(reader, senderordinal);
										item.Receiver = MyConvert.ToString(reader, receiverordinal);
										// DocumentNumber is the value passed as documentNumber
										// below. If it is null, DocumentNumberStr ends up empty,
										// or ends with a dash when the prefix applies.
										item.DocumentNumber = MyConvert.ToInt32(reader, messnumberordinal, ref hasBadFields);
										item.ReportsType = MyConvert.ToInt32(reader, messdoctypeordinal, ref hasBadFields);
										item.Messreason = MyConvert.ToInt32(reader, messreasonordinal, ref hasBadFields);
										item.StatusValue = MyConvert.ToString(reader, statusnameordinal);
										item.OperationStatus = MyConvert.ToInt32(reader, operstatusordinal, ref hasBadFields);
										// This has to run after PostedDate, DocumentNumber, Status
										// and WorkStage are filled, because the display string is
										// built from them.
										item.DocumentNumberStr = GetDocumentNumberStr(item.PostedDate, item.DocumentNumber, item.Status, item.WorkStage);
										// The item is added before the flag is checked, and that
										// is what lets rows with bad fields still appear in the
										// result.
										result.Add(item);

										// The ID is read as a string so it can still be reported
										// even when it was the field that failed to convert.
										if (hasBadFields) { errorMessages.Add(MyConvert.ToIntAsString(reader, IDordinal)); }
									}

									if (errorMessages.Any())
									{
										// For example, if the rows with IDs 15 and 27 had bad
										// fields, errors becomes "15, 27". If no row had one,
										// errors stays null rather than an empty string.
										errors = String.Join(", ", errorMessages);
									}
								}
							}
						}
						catch (OracleException ex)
						{
							// Oracle errors keep their ORA error number as the error code, so
							// callers can tell database failures apart by that number.
							throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
						}
						catch (DataManagerException ex)
						{
							// This clause must stay above the general catch. A
							// DataManagerException raised inside the try, such as the non-zero
							// status above, keeps its type and code here; otherwise the last
							// clause would report it as ExceptionType.Exception.
							throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
						}
						catch (Exception ex)
						{
							// Any other failure, such as an invalid cast during mapping, is
							// reported as ExceptionType.Exception with no error code argument.
							throw new DataManagerException(ex, ExceptionType.Exception);
						}
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Loads one message by ID. If the cursor has no row, the method returns a new
		/// SFMDocumentInfo with default values rather than null. Unlike the list methods, it does
		/// not take the authorization lock.
		/// </summary>
		protected override IDocumentInfo LoadShortData(long id)
		{
			// The object exists before any query runs, so when the cursor gives no row it is
			// returned as it is. Callers can recognise that case only by its untouched field
			// values.
			var document = new SFMDocumentInfo();

			using (var connection = DbManager.GetConnection())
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
					// The placeholder order is result, pMessID, pResCursor, and the Parameters.Add
					// calls must follow it because binding is positional.
					command.CommandText = "begin :result := " + PackageName + ".Get_MessageShortData(:pMessID, :pResCursor); end;";
					var paramResult = new OracleParameter("result", OracleDbType.Int32)
					{
						Direction = ParameterDirection.Output,
						DbType = DbType.Int32
					};
					var pMessID = new OracleParameter("pMessID", OracleDbType.Int64) { Direction = ParameterDirection.Input };
					var pResCursor = new OracleParameter("pResCursor", OracleDbType.RefCursor) { Direction = ParameterDirection.ReturnValue };

					command.Parameters.Add(paramResult);
					command.Parameters.Add(pMessID);
					command.Parameters.Add(pResCursor);

					pMessID.Value = (long)id;

					try
					{
						command.Connection = connection;
						// The status is checked right after execution, before HasRows, so a
						// failing procedure is reported even if it also opened a cursor.
						using (var reader = command.ExecuteReader())
						{
							if (Convert.ToInt32(paramResult.Value) != 0)
							{
								throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(paramResult.Value));
							}
							// The lookups mirror those in the list methods, with two differences:
							// CurrencyName is not read, and iseditable is read by name inside the
							// row.
							if (reader.HasRows)
							{
								var IDordinal = MyConvert.GetOrdinal(reader, "MESS_VELVAZO_ID");
								var RECEIVE_DATEordinal = MyConvert.GetOrdinal(reader, "RECEIVE_DATE");
								var CFMCODEordinal = MyConvert.GetOrdinal(reader, "CFMCODE");
								var IDTypeOperationordinal = MyConvert.GetOrdinal(reader, "IDTypeOperation");
								var IDViewOperationordinal = MyConvert.GetOrdinal(reader, "IDViewOperation");
								var OperationNumberordinal = MyConvert.GetOrdinal(reader, "OperationNumber");
								var CurrencyCodeordinal = MyConvert.GetOrdinal(reader, "CurrencyCode");
								var AmountCurrencyordinal = MyConvert.GetOrdinal(reader, "AmountCurrency");
								var AmountCurrencyTengeordinal = MyConvert.GetOrdinal(reader, "AmountCurrencyTenge");
								var DocOperationNameordinal = MyConvert.GetOrdinal(reader, "DocOperationName");
								var DocOperationNumberordinal = MyConvert.GetOrdinal(reader, "DocOperationNumber");

								var workstageordinal = MyConvert.GetOrdinal(reader, "workstage");
								var messtypeordinal = MyConvert.GetOrdinal(reader, "MESSTYPE");
								var messdateordinal = MyConvert.GetOrdinal(reader, "MESSDATE");
								var statusordinal = MyConvert.GetOrdinal(reader, "STATUS");
								var versionordinal = MyConvert.GetOrdinal(reader, "VERSION");
								var guid = MyConvert.GetOrdinal(reader, "DOCUMENTUNIQUEIDENTIFIER");
								var updateversionordinal = MyConvert.GetOrdinal(reader, "updateversion");
								var datereleaseordinal = MyConvert.GetOrdinal(reader, "daterelease");
								var senderordinal = MyConvert.GetOrdinal(reader, "sender");
								var receiverordinal = MyConvert.GetOrdinal(reader, "receiver");
								var messnumberordinal = MyConvert.GetOrdinal(reader, "messnumber");
								var messdoctypeordinal = MyConvert.GetOrdinal(reader, "messdoctype");
								var messreasonordinal = MyConvert.GetOrdinal(reader, "messreason");
								var statusnameordinal = MyConvert.GetOrdinal(reader, "statusname");
								var operstatusordinal = MyConvert.GetOrdinal(reader, "operstatus");

								// Only the first row is mapped. Any further rows the cursor holds
								// are ignored and released when the reader is disposed.
								if (reader.Read())
								{
									bool hasBadFields = false;

									// A bad ID becomes 0 here, as in the list methods. Here,
									// though, the document is not returned with that value,
									// because the bad-field check at the end of this block throws.
									document.ID = MyConvert.ToInt64(reader, IDordinal, ref hasBadFields) ?? 0;
									document.PostedDate = MyConvert.ToDateTime(reader, RECEIVE_DATEordinal);
									document.CodeSFM = MyConvert.ToInt32(reader, CFMCODEordinal, ref hasBadFields);

									document.IDTypeOperation = MyConvert.ToInt32(reader, IDTypeOperationordinal, ref hasBadFields);
									document.IDViewOperation = MyConvert.ToInt32(reader, IDViewOperationordinal, ref hasBadFields);
									document.OperationNumber = MyConvert.ToString(reader, OperationNumberordinal);
									document.CurrencyCode = MyConvert.ToInt32(reader, CurrencyCodeordinal, ref hasBadFields);

									document.AmountCurrency = MyConvert.ToDecimal(reader, AmountCurrencyordinal, ref hasBadFields);
									document.AmountCurrencyTenge = MyConvert.ToDecimal(reader, AmountCurrencyTengeordinal, ref hasBadFields);
									document.DocOperationName = MyConvert.ToString(reader, DocOperationNameordinal);
									document.DocOperationNumber = MyConvert.ToString(reader, DocOperationNumberordinal);

									document.WorkStage = MyConvert.ToInt32(reader, workstageordinal, ref hasBadFields);
									document.MessageType = MyConvert.ToInt32(reader, messtypeordinal, ref hasBadFields);
									document.CreatedDate = MyConvert.ToDateTime(reader, messdateordinal);
									document.Status = MyConvert.ToInt32(reader, statusordinal, ref hasBadFields);
									document.DocumentVersion = MyConvert.ToGuid(reader, versionordinal);
									document.ExternalID = MyConvert.ToString(reader, guid);
									document.UpdateVersion = MyConvert.ToString(reader, updateversionordinal);
									document.DateRelease = MyConvert.ToDateTime(reader, datereleaseordinal);
									document.Sender = MyConvert.ToString(reader, senderordinal);
									document.Receiver = MyConvert.ToString(reader, receiverordinal);
									document.DocumentNumber = MyConvert.ToInt32(reader, messnumberordinal, ref hasBadFields);
									document.ReportsType = MyConvert.ToInt32(reader, messdoctypeordinal, ref hasBadFields);
									document.Messreason = MyConvert.ToInt32(reader, messreasonordinal, ref hasBadFields);
									document.StatusValue = MyConvert.ToString(reader, statusnameordinal);
									// A NULL in iseditable is treated as not editable.
									document.IsEditable = reader["iseditable"] != System.DBNull.Value && Convert.ToBoolean(reader["iseditable"]);
									document.OperationStatus = MyConvert.ToInt32(reader, operstatusordinal, ref hasBadFields);
									document.DocumentNumberStr = GetDocumentNumberStr(document.PostedDate, document.DocumentNumber, document.Status, document.WorkStage);
									// A single document with a field that fails to convert is
									// rejected outright, unlike the list methods. The general
									// catch rewraps this OverflowException as ExceptionType.Exception,
									// carrying the document ID as its message.
									if (hasBadFields) { throw new OverflowException(MyConvert.ToIntAsString(reader, IDordinal)); }
								}
							}
						}
					}
					catch (OracleException ex)
					{
						throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
					}
					catch (DataManagerException ex)
					{
						throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
					}
					catch (Exception ex)
					{
						throw new DataManagerException(ex, ExceptionType.Exception);
					}
				}
			}
			// Reached only when nothing threw: either one row was mapped with no bad fields, or
			// the cursor gave no row at all.
			return document;
		}

		/// <summary>
		/// Returns the tickets and related messages for a document, limited to those that are not
		/// deleted.
		/// </summary>
		protected override List<ITicketInfo> GetTickets(IDocumentInfo documentInfo)
		{
			// Columns are read by name inside the loop with reader indexers and Convert, so there
			// is no bad-field flag here, and any conversion failure aborts the whole call. This
			// method does not take Authorization.SyncRoot.
			var result = new List<ITicketInfo>();
			using (var connection = DbManager.GetConnection())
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
					// The Add calls below must follow the placeholder order result, pMessID,
					// pResCursor, pListID. That differs from the order in which the two inputs are
					// declared.
					command.CommandText = "begin :result := " + PackageName + ".Get_RelationMessagesList(:pMessID, :pResCursor, :pListID); end;";
					var paramResult = new OracleParameter("result", OracleDbType.Int32)
					{
						Direction = ParameterDirection.Output,
						DbType = DbType.Int32
					};
					var pResCursor = new OracleParameter("pResCursor", OracleDbType.RefCursor) { Direction = ParameterDirection.ReturnValue };
					// No Direction is set on pListID or pMessID, so both use OracleParameter's
					// default, Input.
					var pListID = new OracleParameter("pListID", OracleDbType.Int32);
					var pMessID = new OracleParameter("pMessID", OracleDbType.Int64);

					command.Parameters.Add(paramResult);
					command.Parameters.Add(pMessID);
					command.Parameters.Add(pResCursor);
					command.Parameters.Add(pListID);

					pListID.Value = (int)DocumentStatus.AllNotDeleted;
					// documentInfo is dereferenced here, before the try, so a null argument
					// escapes as a NullReferenceException rather than a DataManagerException.
					pMessID.Value = documentInfo.ID;
					try
					{
						command.Connection = connection;
						using (var reader = command.ExecuteReader())
						{
							if (Convert.ToInt32(paramResult.Value) != 0)
							{
								throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(paramResult.Value));
							}

							// There is no HasRows check here. An empty cursor simply leaves the
							// list empty.
							while (reader.Read())
							{
								ITicketInfo ticket = new TicketInfo();
								// Nullable columns map to null or an empty string. Sender and
								// receiver below map a NULL to an empty string through
								// DBNull.ToString.
								ticket.CodeVELVAZO = reader["cfmcode"] != DBNull.Value ? (int?)Convert.ToInt32(reader["cfmcode"]) : null;
								ticket.CreatedDate = reader["messdate"] != DBNull.Value ? (DateTime?)Convert.ToDateTime(reader["messdate"]) : null;
								ticket.ErrorCode = reader["ErrorCode"] == DBNull.Value ? string.Empty : reader["ErrorCode"].ToString();
								ticket.ErrorName = reader["ErrorName"] == DBNull.Value ? string.Empty : reader["ErrorName"].ToString();
								ticket.ExternalID = reader["DOCUMENTUNIQUEIDENTIFIER"] == DBNull.Value ? string.Empty : reader["DOCUMENTUNIQUEIDENTIFIER"].ToString();
								// A NULL ID produces an empty string here, so long.Parse throws
								// and the whole call fails as ExceptionType.Exception.
								ticket.ID = long.Parse(reader["MESS_VELVAZO_ID"].ToString());
								// The cast to int? inside each conditional gives both branches a
								// common type, so the null branch compiles; the same pattern is
								// used for the dates.
								ticket.MessageType = reader["messtype"] != DBNull.Value ? (int?)Convert.ToInt32(reader["messtype"]) : null;
								ticket.ReceivedDate = reader["receive_date"] != DBNull.Value ? (DateTime?)Convert.ToDateTime(reader["receive_date"]) : null;
								ticket.Status = reader["status"] != DBNull.Value ? (int?)Convert.ToInt32(reader["status"]) : null;
								// Version stays a string here, whereas the document mapping
								// converts its VERSION column to a Guid.
								ticket.Version = reader["version"] == DBNull.Value ? string.Empty : reader["version"].ToString();
								ticket.WorkStage = reader["workstage"] != DBNull.Value ? (int?)Convert.ToInt32(reader["workstage"]) : null;
								ticket.Sender = reader["sender"].ToString();
								ticket.Receiver = reader["receiver"].ToString();
								result.Add(ticket);
							}
						}
					}
					catch (OracleException ex)
					{
						throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
					}
					catch (DataManagerException ex)
					{
						throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
					}
					catch (Exception ex)
					{
						throw new DataManagerException(ex, ExceptionType.Exception);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Runs the full filtered search. LoadParamsForFilter adds the parameters in the same order
		/// as the placeholders below and returns the result parameter so it can be checked.
		/// </summary>
		public override List<IDocumentInfo> GetAplayedFilter(IFilterOptions filterOptions, out string errors)
		{
			// As in GetAllFiltered, errors changes from null only after all rows have been read
			// without an exception.
			errors = null;
			lock (Authorization.SyncRoot)
			{
				var result = new List<IDocumentInfo>();
				using (var connection = DbManager.GetConnection())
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
						// The placeholder order in this text must stay in step with the order in
						// which LoadParamsForFilter adds its parameters.
						command.CommandText = "begin :result := " + PackageName + ".Get_FilteredMessagesList(:pListID, :pReceiveDateBegin, :pReceiveDateEnd," +
							":pSendDateBegin, :pSendDateEnd, :pMessNumberBegin, :pMessNumberEnd, :pMessReason, :pMessOperationStatus, :pOperationNumber, :pIDTypeOperation, :pIDViewOperation, :pCurrencycode, :pAmountcurrencyBegin, :pAmountcurrencyEnd, " +
							":pAmountcurrencytengeBegin, :pAmountcurrencytengeEnd, :pResCursor); end;";
						// LoadParamsForFilter is called with true as its third argument. It adds
						// the parameters to the command, and the parameter it returns is the one
						// that receives the status.
						var paramResult = LoadParamsForFilter(filterOptions, command, true);

						try
						{
							command.Connection = connection;
							using (var reader = command.ExecuteReader())
							{
								// The same zero-means-success rule applies. The mapping below is
								// the same as in the general list, including leaving CurrencyName
								// unread.
								if (Convert.ToInt32(paramResult.Value) != 0)
								{
									throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(paramResult.Value));
								}
								if (reader.HasRows)
								{
									var IDordinal = MyConvert.GetOrdinal(reader, "MESS_VELVAZO_ID");
									var RECEIVE_DATEordinal = MyConvert.GetOrdinal(reader, "RECEIVE_DATE");
									var CFMCODEordinal = MyConvert.GetOrdinal(reader, "CFMCODE");
									var IDTypeOperationordinal = MyConvert.GetOrdinal(reader, "IDTypeOperation");
									var IDViewOperationordinal = MyConvert.GetOrdinal(reader, "IDViewOperation");
									var OperationNumberordinal = MyConvert.GetOrdinal(reader, "OperationNumber");
									var CurrencyCodeordinal = MyConvert.GetOrdinal(reader, "CurrencyCode");
									var AmountCurrencyordinal = MyConvert.GetOrdinal(reader, "AmountCurrency");
									var AmountCurrencyTengeordinal = MyConvert.GetOrdinal(reader, "AmountCurrencyTenge");
									var DocOperationNameordinal = MyConvert.GetOrdinal(reader, "DocOperationName");
									var DocOperationNumberordinal = MyConvert.GetOrdinal(reader, "DocOperationNumber");

									var workstageordinal = MyConvert.GetOrdinal(reader, "workstage");
									var messtypeordinal = MyConvert.GetOrdinal(reader, "MESSTYPE");
									var messdateordinal = MyConvert.GetOrdinal(reader, "MESSDATE");
									var statusordinal = MyConvert.GetOrdinal(reader, "STATUS");
									var versionordinal = MyConvert.GetOrdinal(reader, "VERSION");
									var guid = MyConvert.GetOrdinal(reader, "DOCUMENTUNIQUEIDENTIFIER");
									var updateversionordinal = MyConvert.GetOrdinal(reader, "updateversion");
									var datereleaseordinal = MyConvert.GetOrdinal(reader, "daterelease");
									var senderordinal = MyConvert.GetOrdinal(reader, "sender");
									var receiverordinal = MyConvert.GetOrdinal(reader, "receiver");
									var messnumberordinal = MyConvert.GetOrdinal(reader, "messnumber");
									var messdoctypeordinal = MyConvert.GetOrdinal(reader, "messdoctype");
									var messreasonordinal = MyConvert.GetOrdinal(reader, "messreason");
									var statusnameordinal = MyConvert.GetOrdinal(reader, "statusname");
									var operstatusordinal = MyConvert.GetOrdinal(reader, "operstatus");

									var errorMessages = new List<string>();
									while (reader.Read())
									{
										var item = new SFMDocumentInfo();
										bool hasBadFields = false;

										// As in GetAllFiltered, a null ID becomes 0, and the row
										// is still kept and added to the result.
										item.ID = MyConvert.ToInt64(reader, IDordinal, ref hasBadFields) ?? 0;
										item.PostedDate = MyConvert.ToDateTime(reader, RECEIVE_DATEordinal);
										item.CodeSFM = MyConvert.ToInt32(reader, CFMCODEordinal, ref hasBadFields);

										item.IDTypeOperation = MyConvert.ToInt32(reader, IDTypeOperationordinal, ref hasBadFields);
										item.IDViewOperation = MyConvert.ToInt32(reader, IDViewOperationordinal, ref hasBadFields);
										item.OperationNumber = MyConvert.ToString(reader, OperationNumberordinal);
										item.CurrencyCode = MyConvert.ToInt32(reader, CurrencyCodeordinal, ref hasBadFields);

										item.AmountCurrency = MyConvert.ToDecimal(reader, AmountCurrencyordinal, ref hasBadFields);
										item.AmountCurrencyTenge = MyConvert.ToDecimal(reader, AmountCurrencyTengeordinal, ref hasBadFields);
										item.DocOperationName = MyConvert.ToString(reader, DocOperationNameordinal);
										item.DocOperationNumber = MyConvert.ToString(reader, DocOperationNumberordinal);

										item.WorkStage = MyConvert.ToInt32(reader, workstageordinal, ref hasBadFields);
										item.MessageType = MyConvert.ToInt32(reader, messtypeordinal, ref hasBadFields);
										item.CreatedDate = MyConvert.ToDateTime(reader, messdateordinal);
										item.Status = MyConvert.ToInt32(reader, statusordinal, ref hasBadFields);
										item.DocumentVersion = MyConvert.ToGuid(reader, versionordinal);
										item.ExternalID = MyConvert.ToString(reader, guid);
										item.UpdateVersion = MyConvert.ToString(reader, updateversionordinal);
										item.DateRelease = MyConvert.ToDateTime(reader, datereleaseordinal);
										item.Sender = MyConvert.ToString(reader, senderordinal);
										item.Receiver = MyConvert.ToString(reader, receiverordinal);
										item.DocumentNumber = MyConvert.ToInt32(reader, messnumberordinal, ref hasBadFields);
										item.ReportsType = MyConvert.ToInt32(reader, messdoctypeordinal, ref hasBadFields);
										item.Messreason = MyConvert.ToInt32(reader, messreasonordinal, ref hasBadFields);
										item.StatusValue = MyConvert.ToString(reader, statusnameordinal);
										item.OperationStatus = MyConvert.ToInt32(reader, operstatusordinal, ref hasBadFields);
										item.DocumentNumberStr = GetDocumentNumberStr(item.PostedDate, item.DocumentNumber, item.Status, item.WorkStage);
										result.Add(item);

										if (hasBadFields) { errorMessages.Add(MyConvert.ToIntAsString(reader, IDordinal)); }
									}

									if (errorMessages.Any())
									{
										errors = String.Join(", ", errorMessages);
									}
								}
							}
						}
						catch (OracleException ex)
						{
							throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
						}
						catch (DataManagerException ex)
						{
							throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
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
		/// Lists documents that are not deleted, restricted to a receive-date range. Only the
		/// receive dates in filterOptions are used here.
		/// </summary>
		public override List<IDocumentInfo> GetFilter(IFilterOptions filterOptions, out string errors)
		{
			errors = null;
			lock (Authorization.SyncRoot)
			{
				var result = new List<IDocumentInfo>();
				using (var connection = DbManager.GetConnection())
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
						// There are five placeholders, bound in this order: result, pListID, the
						// two receive dates, then the cursor. Each Add call follows its
						// declaration, so the order can be checked line by line.
						command.CommandText = "begin :result := " + PackageName + ".Get_MessagesListForPeriod(:pListID, :pReceiveDateBegin, :pReceiveDateEnd, :pResCursor); end;";

						var paramResult = new OracleParameter("result", OracleDbType.Int32)
						{
							Direction = ParameterDirection.Output,
							DbType = DbType.Int32
						};
						command.Parameters.Add(paramResult);

						// The list selector is fixed to AllNotDeleted, and nothing in
						// filterOptions affects it.
						var pListID = new OracleParameter("pListID", OracleDbType.Int32) { Direction = ParameterDirection.Input, Value = (int)DocumentStatus.AllNotDeleted };
						command.Parameters.Add(pListID);

						// A missing bound is passed as NULL, which leaves that side of the range
						// open to the procedure.
						var pReceiveDateBegin = new OracleParameter("pReceiveDateBegin", OracleDbType.Date) { Direction = ParameterDirection.Input, Value = !filterOptions.ReceiveDateBegin.HasValue ? DBNull.Value : (object)filterOptions.ReceiveDateBegin.Value };
						command.Parameters.Add(pReceiveDateBegin);

						// Both bounds are bound as OracleDbType.Date, which holds date and time to
						// the second, so fractional seconds on the filter values are not kept.
						var pReceiveDateEnd = new OracleParameter("pReceiveDateEnd", OracleDbType.Date) { Direction = ParameterDirection.Input, Value = !filterOptions.ReceiveDateEnd.HasValue ? DBNull.Value : (object)filterOptions.ReceiveDateEnd.Value };
						command.Parameters.Add(pReceiveDateEnd);

						var pResCursor = new OracleParameter("pResCursor", OracleDbType.RefCursor) { Direction = ParameterDirection.ReturnValue };
						command.Parameters.Add(pResCursor);

						try
						{
							command.Connection = connection;
							using (var reader = command.ExecuteReader())
							{
								if (Convert.ToInt32(paramResult.Value) != 0)
								{
									throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(paramResult.Value));
								}
								if (reader.HasRows)
								{
									var IDordinal = MyConvert.GetOrdinal(reader, "MESS_VELVAZO_ID");
									var RECEIVE_DATEordinal = MyConvert.GetOrdinal(reader, "RECEIVE_DATE");
									var CFMCODEordinal = MyConvert.GetOrdinal(reader, "CFMCODE");
									var IDTypeOperationordinal = MyConvert.GetOrdinal(reader, "IDTypeOperation");
									var IDViewOperationordinal = MyConvert.GetOrdinal(reader, "IDViewOperation");
									var OperationNumberordinal = MyConvert.GetOrdinal(reader, "OperationNumber");
									var CurrencyCodeordinal = MyConvert.GetOrdinal(reader, "CurrencyCode");
									// This query also reads CurrencyName, which the general list
									// and the full filter do not read.
									var CurrencyNameordinal = MyConvert.GetOrdinal(reader, "CurrencyName");
									var AmountCurrencyordinal = MyConvert.GetOrdinal(reader, "AmountCurrency");
									var AmountCurrencyTengeordinal = MyConvert.GetOrdinal(reader, "AmountCurrencyTenge");
									var DocOperationNameordinal = MyConvert.GetOrdinal(reader, "DocOperationName");
									var DocOperationNumberordinal = MyConvert.GetOrdinal(reader, "DocOperationNumber");

									var workstageordinal = MyConvert.GetOrdinal(reader, "workstage");
									var messtypeordinal = MyConvert.GetOrdinal(reader, "MESSTYPE");
									var messdateordinal = MyConvert.GetOrdinal(reader, "MESSDATE");
									var statusordinal = MyConvert.GetOrdinal(reader, "STATUS");
									var versionordinal = MyConvert.GetOrdinal(reader, "VERSION");
									var guid = MyConvert.GetOrdinal(reader, "DOCUMENTUNIQUEIDENTIFIER");
									var updateversionordinal = MyConvert.GetOrdinal(reader, "updateversion");
									var datereleaseordinal = MyConvert.GetOrdinal(reader, "daterelease");
									var senderordinal = MyConvert.GetOrdinal(reader, "sender");
									var receiverordinal = MyConvert.GetOrdinal(reader, "receiver");
									var messnumberordinal = MyConvert.GetOrdinal(reader, "messnumber");
									var messdoctypeordinal = MyConvert.GetOrdinal(reader, "messdoctype");
									var messreasonordinal = MyConvert.GetOrdinal(reader, "messreason");
									var statusnameordinal = MyConvert.GetOrdinal(reader, "statusname");
									var operstatusordinal = MyConvert.GetOrdinal(reader, "operstatus");

									var errorMessages = new List<string>();
									while (reader.Read())
									{
										var item = new SFMDocumentInfo();
										bool hasBadFields = false;

										item.ID = MyConvert.ToInt64(reader, IDordinal, ref hasBadFields) ?? 0;
										item.PostedDate = MyConvert.ToDateTime(reader, RECEIVE_DATEordinal);
										item.CodeSFM = MyConvert.ToInt32(reader, CFMCODEordinal, ref hasBadFields);

										item.IDTypeOperation = MyConvert.ToInt32(reader, IDTypeOperationordinal, ref hasBadFields);
										item.IDViewOperation = MyConvert.ToInt32(reader, IDViewOperationordinal, ref hasBadFields);
										item.OperationNumber = MyConvert.ToString(reader, OperationNumberordinal);
										item.CurrencyCode = MyConvert.ToInt32(reader, CurrencyCodeordinal, ref hasBadFields);
										// CurrencyName is read as a string, so a problem with it
										// never sets hasBadFields.
										item.CurrencyName = MyConvert.ToString(reader, CurrencyNameordinal);
										item.AmountCurrency = MyConvert.ToDecimal(reader, AmountCurrencyordinal, ref hasBadFields);
										item.AmountCurrencyTenge = MyConvert.ToDecimal(reader, AmountCurrencyTengeordinal, ref hasBadFields);
										item.DocOperationName = MyConvert.ToString(reader, DocOperationNameordinal);
										item.DocOperationNumber = MyConvert.ToString(reader, DocOperationNumberordinal);

										item.WorkStage = MyConvert.ToInt32(reader, workstageordinal, ref hasBadFields);
										item.MessageType = MyConvert.ToInt32(reader, messtypeordinal, ref hasBadFields);
										item.CreatedDate = MyConvert.ToDateTime(reader, messdateordinal);
										item.Status = MyConvert.ToInt32(reader, statusordinal, ref hasBadFields);
										item.DocumentVersion = MyConvert.ToGuid(reader, versionordinal);
										item.ExternalID = MyConvert.ToString(reader, guid);
										item.UpdateVersion = MyConvert.ToString(reader, updateversionordinal);
										item.DateRelease = MyConvert.ToDateTime(reader, datereleaseordinal);
										item.Sender = MyConvert.ToString(reader, senderordinal);
										item.Receiver = MyConvert.ToString(reader, receiverordinal);
										item.DocumentNumber = MyConvert.ToInt32(reader, messnumberordinal, ref hasBadFields);
										item.ReportsType = MyConvert.ToInt32(reader, messdoctypeordinal, ref hasBadFields);
										item.Messreason = MyConvert.ToInt32(reader, messreasonordinal, ref hasBadFields);
										item.StatusValue = MyConvert.ToString(reader, statusnameordinal);
										item.OperationStatus = MyConvert.ToInt32(reader, operstatusordinal, ref hasBadFields);
										item.DocumentNumberStr = GetDocumentNumberStr(item.PostedDate, item.DocumentNumber, item.Status, item.WorkStage);
										result.Add(item);

										if (hasBadFields) { errorMessages.Add(MyConvert.ToIntAsString(reader, IDordinal)); }
									}

									if (errorMessages.Any())
									{
										errors = String.Join(", ", errorMessages);
									}
								}
							}
						}
						catch (OracleException ex)
						{
							throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
						}
						catch (DataManagerException ex)
						{
							throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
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
		/// For this document kind, registration filtering always returns an empty list and reports
		/// no errors.
		/// </summary>
		public override List<IDocumentInfo> GetFilterRegistration(IFilterOptions filterOptions, out string errors)
		{
			// No database call is made, so this method never throws and never takes the lock.
			errors = null;
			return new List<IDocumentInfo>();
		}

		/// <summary>
		/// Returns the tree of related messages under a document as parent/child pairs, with a
		/// level for each row.
		/// </summary>
		public override List<ITreeChilds> GetChilds(long documentID)
		{
			lock (Authorization.SyncRoot)
			{
				var result = new List<ITreeChilds>();
				using (var connection = DbManager.GetConnection())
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
						// The placeholder order is result, pMessID, pResCursor, pListID, and the
						// four Add calls below follow it.
						command.CommandText = "begin :result := " + PackageName + ".Get_RelationMessagesTree(:pMessID, :pResCursor, :pListID); end;";
						var paramResult = new OracleParameter("result", OracleDbType.Int32)
						{
							Direction = ParameterDirection.Output,
							DbType = DbType.Int32
						};
						command.Parameters.Add(paramResult);
						// documentID is bound as it is, and no check is made on this side that
						// such a document exists.
						var pMessID = new OracleParameter("pMessID", OracleDbType.Int64) { Direction = ParameterDirection.Input, Value = documentID };
						command.Parameters.Add(pMessID);
						var pResCursor = new OracleParameter("pResCursor", OracleDbType.RefCursor) { Direction = ParameterDirection.ReturnValue };
						command.Parameters.Add(pResCursor);

						var pListID = new OracleParameter("pListID", OracleDbType.Int32) { Direction = ParameterDirection.Input, Value = (int)DocumentStatus.AllNotDeleted };
						command.Parameters.Add(pListID);

						try
						{
							command.Connection = connection;
							using (var reader = command.ExecuteReader())
							{
								if (Convert.ToInt32(paramResult.Value) != 0)
								{
									throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(paramResult.Value));
								}

								// Rows are added in cursor order, so any ordering of the tree,
								// such as parents before children, comes from the procedure.
								while (reader.Read())
								{
									ITreeChilds item = new TreeChilds();
									// These conversions assume non-null columns. A NULL parent,
									// ID, date or level throws, and the catch below turns that
									// into ExceptionType.Exception.
									item.ParentId = Convert.ToInt64(reader["parentmessid"]);
									item.ChildId = Convert.ToInt64(reader["mess_velvazo_id"]);
									// messtype is taken as text into Value. A NULL here becomes an
									// empty string through DBNull.ToString instead of throwing,
									// unlike the other columns.
									item.Value = reader["messtype"].ToString();
									item.Date = Convert.ToDateTime(reader["receive_date"]);
									// Position comes from the hierarchical level column of the
									// tree query.
									item.Position = Convert.ToInt32(reader["level"]);
									result.Add(item);
								}
							}
						}
						catch (OracleException ex)
						{
							throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
						}
						catch (DataManagerException ex)
						{
							throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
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
		/// Returns the child documents of a given message type under a parent, mapped the same way
		/// as the list methods.
		/// </summary>
		public override List<IDocumentInfo> GetChildsByType(IDocumentInfo parentDocument, MessageType messageType, out string errors)
		{
			errors = null;
			lock (Authorization.SyncRoot)
			{
				var result = new List<IDocumentInfo>();
				using (var connection = DbManager.GetConnection())
				{
					try
					{
						connection.Open();
					}
					catch (Exception ex)
					{
						throw new AuthorizationException(ex);
					}

					// CreateCommand already ties the command to the connection, which is why
					// Connection is not assigned below.
					using (var command = connection.CreateCommand())
					{
						// Here the cursor placeholder is pMessagesCur while the local variable is
						// still called pResCursor. Since binding follows the order of the Add
						// calls, only that order has to match this text.
						command.CommandText = "begin :result := " + PackageName + ".Get_MessagesListByParentID(:pParentID, :pMessagesCur, :pMessType); end;";

						var paramResult = new OracleParameter("result", OracleDbType.Int32)
						{
							Direction = ParameterDirection.Output,
							DbType = DbType.Int32
						};
						command.Parameters.Add(paramResult);

						// parentDocument.ID is read outside the try, so a null parentDocument
						// escapes as a NullReferenceException without being wrapped.
						var pParentID = new OracleParameter("pParentID", OracleDbType.Int64) { Direction = ParameterDirection.Input, Value = parentDocument.ID };
						command.Parameters.Add(pParentID);

						var pResCursor = new OracleParameter("pMessagesCur", OracleDbType.RefCursor) { Direction = ParameterDirection.ReturnValue };
						command.Parameters.Add(pResCursor);

						// The MessageType enum is sent as its integer value, so the procedure
						// returns only children of that type.
						var pMessType = new OracleParameter("pMessType", OracleDbType.Int32) { Direction = ParameterDirection.Input, Value = (int)messageType };
						command.Parameters.Add(pMessType);

						try
						{
							using (var reader = command.ExecuteReader())
							{
								if (Convert.ToInt32(paramResult.Value) != 0)
								{
									throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(paramResult.Value));
								}
								if (reader.HasRows)
								{
									var IDordinal = MyConvert.GetOrdinal(reader, "MESS_VELVAZO_ID");
									var RECEIVE_DATEordinal = MyConvert.GetOrdinal(reader, "RECEIVE_DATE");
									var CFMCODEordinal = MyConvert.GetOrdinal(reader, "CFMCODE");
									var IDTypeOperationordinal = MyConvert.GetOrdinal(reader, "IDTypeOperation");
									var IDViewOperationordinal = MyConvert.GetOrdinal(reader, "IDViewOperation");
									var OperationNumberordinal = MyConvert.GetOrdinal(reader, "OperationNumber");
									var CurrencyCodeordinal = MyConvert.GetOrdinal(reader, "CurrencyCode");
									// CurrencyName is read here, as in GetFilter, and unlike in
									// the general list and the full filter.
									var CurrencyNameordinal = MyConvert.GetOrdinal(reader, "CurrencyName");
									var AmountCurrencyordinal = MyConvert.GetOrdinal(reader, "AmountCurrency");
									var AmountCurrencyTengeordinal = MyConvert.GetOrdinal(reader, "AmountCurrencyTenge");
									var DocOperationNameordinal = MyConvert.GetOrdinal(reader, "DocOperationName");
									var DocOperationNumberordinal = MyConvert.GetOrdinal(reader, "DocOperationNumber");

									var workstageordinal = MyConvert.GetOrdinal(reader, "workstage");
									var messtypeordinal = MyConvert.GetOrdinal(reader, "MESSTYPE");
									var messdateordinal = MyConvert.GetOrdinal(reader, "MESSDATE");
									var statusordinal = MyConvert.GetOrdinal(reader, "STATUS");
									var versionordinal = MyConvert.GetOrdinal(reader, "VERSION");
									var guid = MyConvert.GetOrdinal(reader, "DOCUMENTUNIQUEIDENTIFIER");
									var updateversionordinal = MyConvert.GetOrdinal(reader, "updateversion");
									var datereleaseordinal = MyConvert.GetOrdinal(reader, "daterelease");
									var senderordinal = MyConvert.GetOrdinal(reader, "sender");
									var receiverordinal = MyConvert.GetOrdinal(reader, "receiver");
									var messnumberordinal = MyConvert.GetOrdinal(reader, "messnumber");
									var messdoctypeordinal = MyConvert.GetOrdinal(reader, "messdoctype");
									var messreasonordinal = MyConvert.GetOrdinal(reader, "messreason");
									var statusnameordinal = MyConvert.GetOrdinal(reader, "statusname");
									var operstatusordinal = MyConvert.GetOrdinal(reader, "operstatus");

									var errorMessages = new List<string>();
									while (reader.Read())
									{
										var item = new SFMDocumentInfo();
										bool hasBadFields = false;

										item.ID = MyConvert.ToInt64(reader, IDordinal, ref hasBadFields) ?? 0;
										item.PostedDate = MyConvert.ToDateTime(reader, RECEIVE_DATEordinal);
										item.CodeSFM = MyConvert.ToInt32(reader, CFMCODEordinal, ref hasBadFields);

										item.IDTypeOperation = MyConvert.ToInt32(reader, IDTypeOperationordinal, ref hasBadFields);
										item.IDViewOperation = MyConvert.ToInt32(reader, IDViewOperationordinal, ref hasBadFields);
										item.OperationNumber = MyConvert.ToString(reader, OperationNumberordinal);
										item.CurrencyCode = MyConvert.ToInt32(reader, CurrencyCodeordinal, ref hasBadFields);
										item.CurrencyName = MyConvert.ToString(reader, CurrencyNameordinal);
										item.AmountCurrency = MyConvert.ToDecimal(reader, AmountCurrencyordinal, ref hasBadFields);
										item.AmountCurrencyTenge = MyConvert.ToDecimal(reader, AmountCurrencyTengeordinal, ref hasBadFields);
										item.DocOperationName = MyConvert.ToString(reader, DocOperationNameordinal);
										item.DocOperationNumber = MyConvert.ToString(reader, DocOperationNumberordinal);

										item.WorkStage = MyConvert.ToInt32(reader, workstageordinal, ref hasBadFields);
										item.MessageType = MyConvert.ToInt32(reader, messtypeordinal, ref hasBadFields);
										item.CreatedDate = MyConvert.ToDateTime(reader, messdateordinal);
										item.Status = MyConvert.ToInt32(reader, statusordinal, ref hasBadFields);
										item.DocumentVersion = MyConvert.ToGuid(reader, versionordinal);
										item.ExternalID = MyConvert.ToString(reader, guid);
										item.UpdateVersion = MyConvert.ToString(reader, updateversionordinal);
										item.DateRelease = MyConvert.ToDateTime(reader, datereleaseordinal);
										item.Sender = MyConvert.ToString(reader, senderordinal);
										item.Receiver = MyConvert.ToString(reader, receiverordinal);
										item.DocumentNumber = MyConvert.ToInt32(reader, messnumberordinal, ref hasBadFields);
										item.ReportsType = MyConvert.ToInt32(reader, messdoctypeordinal, ref hasBadFields);
										item.Messreason = MyConvert.ToInt32(reader, messreasonordinal, ref hasBadFields);
										item.StatusValue = MyConvert.ToString(reader, statusnameordinal);
										item.OperationStatus = MyConvert.ToInt32(reader, operstatusordinal, ref hasBadFields);
										item.DocumentNumberStr = GetDocumentNumberStr(item.PostedDate, item.DocumentNumber, item.Status, item.WorkStage);
										result.Add(item);

										if (hasBadFields) { errorMessages.Add(MyConvert.ToIntAsString(reader, IDordinal)); }
									}

									if (errorMessages.Any())
									{
										errors = String.Join(", ", errorMessages);
									}
								}
							}
						}
						catch (OracleException ex)
						{
							throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
						}
						catch (DataManagerException ex)
						{
							throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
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
		/// Stores the body of a signed, transformed message against its header ID under the given
		/// transform type.
		/// </summary>
		public void SaveSignedTransformedMessage(DocumentTransformType TransformType, IDocument Message)
		{
			lock (Authorization.SyncRoot)
			{
				using (var connection = DbManager.GetConnection())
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
						// After :result come the message ID, the transform type as an integer and
						// the body as a CLOB, and the Add calls follow that order.
						command.CommandText = "begin :result := " + PackageName + ".Save_TransformedMessage(:pMessID, :pTransformType, :pMessIn); end;";
						var paramResult = new OracleParameter("result", OracleDbType.Int32)
						{
							Direction = ParameterDirection.Output,
							DbType = DbType.Int32
						};
						command.Parameters.Add(paramResult);

						// Message.Header.ID is read outside any try, so a null Message or Header
						// escapes as a NullReferenceException rather than a DataManagerException.
						var pMessID = new OracleParameter("pMessID", OracleDbType.Int64) { Direction = ParameterDirection.Input, Value = Message.Header.ID };
						command.Parameters.Add(pMessID);
						var pTransformType = new OracleParameter("pTransformType", OracleDbType.Int32) { Direction = ParameterDirection.Input, Value = (int)TransformType };
						command.Parameters.Add(pTransformType);
						// The CLOB parameter is added without a value. It gets one only after the
						// body has been examined below.
						var pMessIn = new OracleParameter("pMessIn", OracleDbType.Clob) { Direction = ParameterDirection.Input };
						command.Parameters.Add(pMessIn);
						// The temporary CLOB is created on the same connection and stays open
						// until after execution. The using block disposes it only after the
						// procedure has read it.
						using (var tmpClob = new Oracle.DataAccess.Types.OracleClob(connection))
						{
							if (Message.Body == null)
							{
								// A null body is sent as a database NULL, so the CLOB stays
								// unused.
								pMessIn.Value = DBNull.Value;
							}
							else
							{
								// InnerXml is stored, so the body's own element content is saved
								// without any outer wrapper.
								var chars = Message.Body.InnerXml.ToCharArray();
								// Write copies every character from offset 0. An empty InnerXml
								// writes nothing, so the procedure gets an empty CLOB rather than
								// NULL.
								tmpClob.Write(chars, 0, chars.Length);
								pMessIn.Value = tmpClob;
							}

							try
							{
								command.Connection = connection;
								// ExecuteNonQuery is enough because no cursor comes back, and only
								// the status output is read afterwards.
								command.ExecuteNonQuery();
							}
							catch (OracleException ex)
							{
								// There is no separate DataManagerException clause here because
								// nothing inside this try throws one.
								throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
							}
							catch (Exception ex)
							{
								throw new DataManagerException(ex, ExceptionType.Exception);
							}

							// This check sits outside the try, so a non-zero result reaches the
							// caller as a ExceptionType.DataLogicException and is not rewrapped as ExceptionType.Exception.
							if (Convert.ToInt32(paramResult.Value) != 0)
							{
								throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(paramResult.Value));
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Tickets are stored through the base Save with the given signature status.
		/// </summary>
		public void SaveTicket(IDocument ticket, SignatureValidateStatus status)
		{
			// Save belongs to the base class. Nothing on ticket, including its header, is changed
			// before it is passed on, and SaveRegistration relies on that.
			Save(ticket, status);
		}

		/// <summary>
		/// Returns a new message number from the database.
		/// </summary>
		public int GenerateMessageNumber()
		{
			lock (Authorization.SyncRoot)
			{
				// _result is assigned and returned only inside the try, and every other path ends
				// in a throw, so the method needs no return after the using blocks.
				int _result;

				using (var connection = DbManager.GetConnection())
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
						// The function takes no arguments, so :result is the only placeholder and
						// the only parameter.
						command.CommandText = "begin :result := " + PackageName + ".GenerateMessageNumber(); end;";

						// No DbType is set, so the output value arrives as an OracleDecimal, and
						// the cast below depends on that.
						var paramResult = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output };
						command.Parameters.Add(paramResult);


						try
						{
							command.Connection = connection;
							command.ExecuteNonQuery();
							// The function's return value is the number itself, not a status, so
							// unlike most methods here it is not checked against zero.
							_result = ((Oracle.DataAccess.Types.OracleDecimal)paramResult.Value).ToInt32();
							return _result;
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
			}
		}

		/// <summary>
		/// Marks a document as excluded. A non-zero procedure result is thrown as a ExceptionType.DataLogicException.
		/// </summary>
		public void ExcludeDocument(IDocumentInfo documentInfo)
		{
			lock (Authorization.SyncRoot)
			{
				using (var connection = DbManager.GetConnection())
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
						// A single input, the message ID, follows the status placeholder.
						command.CommandText = "begin :result := " + PackageName + ".Exclude(:pmessid); end;";
						var paramResult = new OracleParameter("result", OracleDbType.Int32)
						{
							Direction = ParameterDirection.Output,
							DbType = DbType.Int32
						};
						command.Parameters.Add(paramResult);

						var pmessid = new OracleParameter("pmessid", OracleDbType.Int64) { Direction = ParameterDirection.Input, Value = documentInfo.ID };
						command.Parameters.Add(pmessid);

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
						// As in SaveSignedTransformedMessage, the status is tested after the try,
						// so a non-zero value reaches the caller as a DataLogicException with that
						// value as its code.
						if (Convert.ToInt32(paramResult.Value) != 0)
						{
							throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(paramResult.Value));
						}
					}
				}
			}
		}

		/// <summary>
		/// Deletes a message. Any non-zero result throws, so this method only ever returns 0.
		/// </summary>
		public int Delete(IDocumentInfo documentInfo)
		{
			lock (Authorization.SyncRoot)
			{
				// _result is definitely assigned only when the try completes. Both catches throw,
				// so the compiler accepts the return at the end.
				int _result;

				using (var connection = DbManager.GetConnection())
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
						command.CommandText = "begin :result := " + PackageName + ".Delete_Message(:pmessid); end;";
						var paramResult = new OracleParameter("result", OracleDbType.Int32)
						{
							Direction = ParameterDirection.Output,
							DbType = DbType.Int32
						};
						command.Parameters.Add(paramResult);

						var pmessid = new OracleParameter("pmessid", OracleDbType.Int64) { Direction = ParameterDirection.Input, Value = documentInfo.ID };
						command.Parameters.Add(pmessid);

						try
						{
							command.Connection = connection;
							command.ExecuteNonQuery();
							// The status is stored in _result and tested again below. For example,
							// a status of 3 is thrown as a DataLogicException with code 3 and
							// nothing is returned, so a returned value is always 0.
							_result = Convert.ToInt32(paramResult.Value);
						}
						catch (OracleException ex)
						{
							throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
						}
						catch (Exception ex)
						{
							throw new DataManagerException(ex, ExceptionType.Exception);
						}
						if (Convert.ToInt32(paramResult.Value) != 0)
						{
							throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(paramResult.Value));
						}
					}
				}

				return _result;
			}
		}

		/// <summary>
		/// Reads the organisation passport as XML. If the CLOB is null or empty, a Document with an
		/// empty body is returned.
		/// </summary>
		private IDocument GetPassport()
		{
			lock (Authorization.SyncRoot)
			{
				using (var connection = DbManager.GetConnection())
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
						// This call goes to the passport package directly and does not use
						// PackageName.
						command.CommandText = "begin :result := PKG_PASSPORT_VELVAZO.GetPassportXML_1(:pdocument); end;";
						var paramResult = new OracleParameter("result", OracleDbType.Int32)
						{
							Direction = ParameterDirection.Output,
							DbType = DbType.Int32,
						};

						// The passport comes back through an output CLOB rather than a cursor, so
						// ExecuteNonQuery is used and no reader is opened.
						var paramdocument = new OracleParameter("pdocument", OracleDbType.Clob)
						{
							Direction = ParameterDirection.Output
						};

						command.Parameters.Add(paramResult);
						command.Parameters.Add(paramdocument);

						try
						{
							command.Connection = connection;
							// LoadXml below is called directly on result.Body, so this code
							// depends on a new Document already having a Body to load into.
							var result = new Document();
							command.ExecuteNonQuery();

							if (Convert.ToInt32(paramResult.Value) != 0)
							{
								// For result -900, the procedure places the error text in the CLOB
								// output, and that text becomes the exception message.
								if (Convert.ToInt32(paramResult.Value) == -900)
								{
									throw new DataManagerException(((Oracle.DataAccess.Types.OracleClob)paramdocument.Value).Value, ExceptionType.Exception);
								}
								else throw new DataManagerException(null, ExceptionType.DataLogicException, Convert.ToInt32(paramResult.Value));
							}

							// The cast assumes the output value is an OracleClob. It is reached
							// only when the status is 0.
							var ups = (Oracle.DataAccess.Types.OracleClob)paramdocument.Value;
							if (ups.IsNull || ups.IsEmpty)
							{
								return result;
							}

							// LoadXml parses the whole CLOB text. Malformed XML throws, and the
							// general catch below reports that as ExceptionType.Exception.
							result.Body.LoadXml(ups.Value);

							// Closing here is redundant with the using block; the early return
							// above relies on disposal to close the connection.
							if (connection.State != ConnectionState.Closed)
							{
								connection.Close();
							}

							return result;
						}
						catch (AuthorizationException ex)
						{
							// An AuthorizationException keeps its type when wrapped here. None of
							// the statements inside this try throws one directly, because the
							// connection was opened before it.
							throw new AuthorizationException(ex);
						}
						catch (OracleException ex)
						{
							throw new DataManagerException(ex, ExceptionType.DataException, ex.Number);
						}
						catch (DataManagerException ex)
						{
							// The -900 exception and the other non-zero status exceptions from
							// above are wrapped again here, keeping their type and code.
							throw new DataManagerException(ex, ex.ExceptionType, ex.ErrorCode);
						}
						catch (Exception ex)
						{
							throw new DataManagerException(ex, ExceptionType.Exception);
						}
					}
				}
			}
		}

		/// <summary>
		/// Registers the organisation by saving its passport as a Registration message. The message
		/// type must be set before saving, because SaveTicket stores the header as given.
		/// </summary>
		public void SaveRegistration()
		{
			// GetPassport takes the lock and uses its own connection, and the lock is released
			// when it returns, so the save below runs outside that lock.
			var passport = GetPassport();
			passport.Header.MessageType = (int)MessageType.Registration;
			// The passport is saved with a fixed signature status of CertificateCRLnotFound, not a
			// status from an actual signature check.
			SaveTicket(passport, SignatureValidateStatus.CertificateCRLnotFound);
		}

		/// <summary>
		/// Returns the next outgoing message number. Here DbType Int32 is set on the output
		/// parameter, so Convert.ToInt32 is enough, unlike GenerateMessageNumber.
		/// </summary>
		public int GenerateSendMessageNumber()
		{
			// _result is declared outside the lock and returned after it, while
			// GenerateMessageNumber returns from inside. In both, the value is produced while the
			// lock is held.
			int _result;
			lock (Authorization.SyncRoot)
			{
				using (var connection = DbManager.GetConnection())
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
						command.CommandText = "begin :result := " + PackageName + ".GenerateSendMessageNumber(); end;";

						var paramResult = new OracleParameter("result", OracleDbType.Int32) { Direction = ParameterDirection.Output, DbType = DbType.Int32 };
						command.Parameters.Add(paramResult);

						try
						{
							command.Connection = connection;
							command.ExecuteNonQuery();
							// As in GenerateMessageNumber, the returned integer is the number
							// itself, so it is returned without a zero check.
							_result = Convert.ToInt32(paramResult.Value);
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
			}
			
			return _result;
		}
	}
}
