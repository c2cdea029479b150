/*
 * Runs one incoming transport message through parsing, checks, saving and receipting. Derived
 * importers supply the type detection, the structural save, receipt creation and sending. Import
 * calls _Import and then CleanupImportMessage, and returns the saved message's ID, or 0 when the
 * message is rejected. Rejections save the raw bytes to the error folder before sending an error
 * receipt. Saving the message and its receipt commit in one transaction. Sending the receipt runs
 * in a second transaction, which saves the receipt again.
 */
using System;
using Receipt = DALDATIX.Core.Common.BL.Models.Receipt;
using Message = DALDATIX.Core.Common.BL.Models.Message;
using VerificationResult = DALDATIX.Core.Common.BL.Models.VerificationResult;
using System.IO;
using System.Transactions;
using System.Xml.Linq;
using log4net;
using DALDATIX.Core.BL.SLC;
using DALDATIX.Core.BL.Models;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.Common.DAL;
using DALDATIX.Core.Common.DAL.Exceptions;
using DALDATIX.Core.DAL;
using DALDATIX.Core.DAL.SLC;
using DALDATIX.DataManager.Common.Exceptions;

namespace DALDATIX.Core.BL
{
	/// <summary>
	/// <para>Класс для импорта сообщений, поступающих по транспортному протоколу.</para>
	/// <para>Он выполняет ряд действий с сообщениями:</para>
	/// <list type="number">
	/// <item>структурный контроль</item>
	/// <item>ряд системных бизнесс-правил</item>
	/// <item>конвертация сообщения в структурный вид</item>
	/// <item>сохранение в базе данных</item>
	/// <item>логический контроль</item>
	/// </list>
	/// <para>После этого ему формируется и отправляется "квитанция" о проверке сообщения.</para>
	/// </summary>
	public abstract class XmlMessageImporter<TXmlStructureValidator>
		where TXmlStructureValidator : XmlStructureValidator
	{
		/// <summary>
		/// Static fields in a generic class exist once per closed type, so each
		/// TXmlStructureValidator argument gets its own logger field.
		/// </summary>
		protected static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		private readonly IErrorHandlerService _errorHandlerService;
	    private readonly XmlLogicalValidator _logicalValidator;
		protected readonly RuleService _ruleService;
		private readonly TXmlStructureValidator _xmlStructureValidator;
		protected readonly IReceiptService _receiptService;
		private readonly ITimeService _timeService;

		protected XmlMessageImporter(IErrorHandlerService errorHandlerService, RuleService ruleService, XmlLogicalValidator logicalValidator, TXmlStructureValidator xmlStructureValidator, IReceiptService receiptService, ITimeService timeService)
		{
			_errorHandlerService = errorHandlerService;
			_ruleService = ruleService;
			_logicalValidator = logicalValidator;
			_xmlStructureValidator = xmlStructureValidator;
			_receiptService = receiptService;
			_timeService = timeService;
		}

		/// <summary>
		/// CleanupImportMessage runs only when _Import returns. The NotImplementedException and
		/// DataManagerException that _Import rethrows skip it. A return of 0 means the message was
		/// rejected and, where possible, answered with an error receipt.
		/// </summary>
		public long Import(string fileName, byte[] messageData, TransportType transport, SignatureValidateStatus signatureStatus)
		{
			var id = _Import(fileName, messageData, transport, signatureStatus);
			CleanupImportMessage(fileName);
			return id;
		}

		private long _Import(string fileName, byte[] messageData, TransportType transport, SignatureValidateStatus signatureStatus)
		{
			// Declared outside the try so that the general catch can keep an error code that was
			// already found. It can also check whether a transport message exists to build a
			// receipt from.
			VerificationResult result = null;
			TransportMessage transportMessage = null;
			try
			{
				//контроль 1 - формат транспортного сообщения
				using (var ts = new MemoryStream(messageData))
				{
					try
					{
						// LoadOptions.SetLineInfo keeps line positions on the parsed nodes.
						transportMessage = new TransportMessage(transport, XDocument.Load(ts, LoadOptions.SetLineInfo));
					}
					catch
					{
						// Any parse failure becomes XMLParseError. The receipt is built around a
						// TransportMessage with no document, and its ID comes from the file name.
						result = GetErrorResult(ErrorCode.XMLParseError);
						_errorHandlerService.SaveMessageToErrorFolder(messageData, fileName, result.Error, transport);
						transportMessage = new TransportMessage(transport, null);

						CreateAndSendReceiptWithError(transport, fileName, result, transportMessage);

						return 0;
					}
				}

				//контроль 1.1 - наличие транспортного элемента
				if (transportMessage.Data == null)
				{
					// Without Data there is nothing to hand to the structural and logical
					// validators below.
					result = GetErrorResult(ErrorCode.NoSenderNorRecevierNorSendDateTime);

					_errorHandlerService.SaveMessageToErrorFolder(messageData, fileName, result.Error, transport);

					CreateAndSendReceiptWithError(transport, fileName, result, transportMessage);

					return 0;
				}

				//контроль 2 - транспортное сообщение
				if (transportMessage.TimeStamp == default(DateTime) || !ValidateTransportMessage(transportMessage))
				{
					// An unset TimeStamp (default DateTime) is rejected the same way as a failed
					// ValidateTransportMessage. Because || short-circuits,
					// ValidateTransportMessage is only called when a timestamp is present.
					result = GetErrorResult(ErrorCode.InvalidFormat);

					_errorHandlerService.SaveMessageToErrorFolder(messageData, fileName, result.Error, transport);

					CreateAndSendReceiptWithError(transport, fileName, result, transportMessage);

					return 0;
				}

				// The type comes from the file name, not from the XML. The base implementation
				// throws NotImplementedException, which the outer catch rethrows, so a derived
				// importer has to override it.
				MessageType? messageType = GetMessageTypeByFileName(fileName);
				if (messageType == null)
				{
					result = GetErrorResult(ErrorCode.UnknownMessageType);

					_errorHandlerService.SaveMessageToErrorFolder(messageData, fileName, result.Error, transport);

					CreateAndSendReceiptWithError(transport, fileName, result, transportMessage);

					return 0;
				}

				//контроль 3 - структура XML
				TXmlStructureValidator xsdv = _xmlStructureValidator;
				// Besides the verification result, the structural validator yields the message ID
				// and version that the later steps use.
				XmlStructureValidator.XmlStructureValidatorResult validatorResult = xsdv.Validate(transportMessage.Data, messageType.Value, null, signatureStatus);
				// A nonzero code stops the import only when CanContinue is false. A continuable
				// error falls through and is carried into the save and the receipt.
				if (validatorResult.VerificationResult != null && validatorResult.VerificationResult.ErrorCode != 0 && !validatorResult.VerificationResult.CanContinue)
				{
					_errorHandlerService.SaveMessageToErrorFolder(messageData, fileName, validatorResult.VerificationResult.Error, transport);

					// From here on, receipts use the ID produced by the validator instead of the
					// one parsed from the file name.
					CreateAndSendReceiptWithError(transport, validatorResult.ID, validatorResult.VerificationResult, transportMessage);

					return 0;
				}

				result = validatorResult.VerificationResult;

				// Runs only when structural validation found no error. A continuable structural
				// error skips both this step and the logical validation below.
				if (result == null || result.ErrorCode == 0)
				{
					VerificationResult resultValidator = DoAddtionalSystemValidation(transport, fileName, transportMessage);
					// A null result or code 0 means the additional checks passed.
					if (resultValidator != null && resultValidator.ErrorCode != 0)
					{
						_errorHandlerService.SaveMessageToErrorFolder(messageData, fileName, resultValidator.Error, transport);

						CreateAndSendReceiptWithError(transport, validatorResult.ID, resultValidator, transportMessage);

						return 0;
					}
				}

				if (result == null || result.ErrorCode == 0)
				{
					// The logical result replaces the empty structural result. If VersionGuid is
					// null, .Value throws InvalidOperationException. The general catch then
					// answers with UnknownSystemError, because the current result has no error
					// code.
					result = _logicalValidator.Validate(transportMessage.Data, validatorResult.Version.VersionGuid.Value);
				}

				long messageID = 0;
				Receipt receipt = null;
				// The message and its receipt are saved together. Complete is reached only after
				// both succeed, so an exception in either rolls back both. The transaction has a
				// ten-minute timeout.
				using (var scope = new TransactionScope(TransactionScopeOption.Required, new TimeSpan(0, 10, 0)))
				{
					Message message = null;
					try
					{
						message = SaveInStructuralForm(transportMessage, fileName, result);
					}
					catch (ErrorCodeException ex)
					{
						// Disposing the scope without Complete rolls back anything
						// SaveInStructuralForm wrote before the error-folder copy and the receipt
						// are handled.
						scope.Dispose();
						// The exception's own error code is used, replacing any validation result.
						result = GetErrorResult(ex.Error);
						_errorHandlerService.SaveMessageToErrorFolder(messageData, fileName, String.Format("{0}\n\n{1}", result.Error, ex), transport);
						CreateAndSendReceiptWithError(transport, validatorResult.ID, result, transportMessage);
						return 0;
					}

					// Built from the saved message and the validation result, which may still
					// carry a continuable structural error.
					receipt = CreateReceipt(validatorResult.ID, message, result, transportMessage);
					_receiptService.SaveReceipt(receipt, transport);
					scope.Complete();

					messageID = message.ID;
				}
				// The second scope starts only after the first has committed, so the send and the
				// second SaveReceipt cannot roll back the saved message.
				using (var scope = new TransactionScope(TransactionScopeOption.Required, new TimeSpan(0, 10, 0)))
				{
					SendReceipt(receipt, transport);
					_receiptService.SaveReceipt(receipt, transport);
					scope.Complete();
				}

				return messageID;
			}
			catch (NotImplementedException)
			{
				// NotImplementedException, for example from the base GetMessageTypeByFileName,
				// reaches the caller unchanged. No error-folder copy or receipt is made.
				throw;
			}
			catch (DataManagerException)
			{
				// Data-manager failures also propagate to the caller instead of being answered
				// with a receipt.
				throw;
			}
			catch (Exception ex)
			{
				// Keeps an error code already found by a validation step rather than replacing it
				// with UnknownSystemError; a result without an error (code 0) is replaced, so a failed
				// save is not answered with a receipt that reports no error.
				result = result != null && result.ErrorCode != 0 ? result : GetErrorResult(ErrorCode.UnknownSystemError);
				// The saved text is the error description followed by the exception's full text.
				_errorHandlerService.SaveMessageToErrorFolder(messageData, fileName, String.Format("{0}\n\n{1}", result.Error, ex), transport);
				// Null only when the failure came before parsing, for example when messageData is
				// null and the MemoryStream constructor throws. No receipt can be built without
				// it.
				if (transportMessage != null)
				{
					CreateAndSendReceiptWithError(transport, fileName, result, transportMessage);
				}
				return 0;
			}
		}

		private void CreateAndSendReceiptWithError(TransportType transportType, XmlStructureValidator.MessageID id, VerificationResult result, TransportMessage transportMessage)
		{
			// No message is passed, so CreateReceipt is called with a null Message here. A null
			// receipt means nothing is sent.
			Receipt receipt = CreateReceipt(id, null, result, transportMessage);
			if (receipt != null)
			{
				SendReceipt(receipt, transportMessage.TransportType);
			}
		}

		private void CreateAndSendReceiptWithError(TransportType transportType, String fileName, VerificationResult result, TransportMessage transportMessage)
		{
			// ID parsed from the file name, used for rejections that happen before the structural
			// validator has produced one.
			var id = GetMessageIDFromFileName(fileName);
			CreateAndSendReceiptWithError(transportType,id,result, transportMessage);
		}

		protected VerificationResult GetErrorResult(ErrorCode errorCode, params object[] _params)
		{
			// Looks up the code's texts. Name and NameKz are format strings filled from _params,
			// so a text containing {0} with no params makes string.Format throw FormatException.
			// The result's time comes from the time service.
			Error e = _errorHandlerService.GetErrorDescription(errorCode);
			var res = new VerificationResult(e.Code, _timeService.GetCurrentDateTime());
			res.AddError(string.Format(e.Name, _params),
						 string.Format(e.NameKz, _params));
			return res;
		}

		/// <summary>
		/// Returning null rejects the message with UnknownMessageType.
		/// </summary>
		protected virtual MessageType? GetMessageTypeByFileName(String fileName)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Hook for extra system checks. Null or code 0 lets the import continue. Any nonzero code
		/// rejects the message and sends a receipt built from the returned result.
		/// </summary>
		protected virtual VerificationResult DoAddtionalSystemValidation(TransportType transportType, String fileName, TransportMessage transportMessage)
		{
			return null;
		}

		#region Protected properties and methods

		/// <summary>
		/// Returning false rejects the message with InvalidFormat.
		/// </summary>
		protected abstract bool ValidateTransportMessage(TransportMessage transportMessage);

		/// <summary>
		/// Used for receipts on rejections before structural validation, and by the general catch.
		/// </summary>
		protected abstract XmlStructureValidator.MessageID GetMessageIDFromFileName(String fileName);

		/// <summary>
		/// Called inside the save transaction. Throwing ErrorCodeException rolls back and rejects
		/// with that code. Other exceptions are handled by the outer catches.
		/// </summary>
		protected abstract Message SaveInStructuralForm(TransportMessage transportMessage, String fileName, VerificationResult result);

		/// <summary>
		/// Called by Import after _Import returns, whether the message was accepted or rejected.
		/// </summary>
		protected abstract void CleanupImportMessage(String fileName);

		/// <summary>
		/// The message is null for error receipts. On the error path, returning null means no
		/// receipt is sent.
		/// </summary>
		protected abstract Receipt CreateReceipt(XmlStructureValidator.MessageID id, Message message, VerificationResult result, TransportMessage transportMessage);

		protected abstract void SendReceipt(Receipt receipt, TransportType transport);

		#endregion

		/// <summary>
		/// Checks the level first, so formatting is skipped when debug logging is off.
		/// </summary>
		protected void LogDebug(string str, params object[] args)
		{
			if (log.IsDebugEnabled)
			{
				log.DebugFormat(str, args);
			}
		}

		protected void LogError(string str, Exception ex)
		{
			if (log.IsErrorEnabled)
			{
				log.Error(str, ex);
			}
		}

		protected void LogDebug(string str)
		{
			if (log.IsDebugEnabled)
			{
				log.DebugFormat(str);
			}
		}
	}
}
