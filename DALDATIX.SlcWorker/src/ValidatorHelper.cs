/*
 * Chooses a validator from the GUID text in the Version child of the document's root element and
 * delegates validation to it. The validator's rule parameters are loaded through the
 * IValidateManager the first time that validator is used. The registry of validators is static, so
 * every instance shares the same validator objects and any parameters already loaded into them.
 * Authorization and data-manager exceptions are rethrown as new instances wrapping the original.
 * Any other failure, including a document with no usable version, ends in
 * NotSuppotedDocumentException.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using DALDATIX.DataManager.Common.Exceptions;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.SlcWorker.Exceptions;
using DALDATIX.SlcWorker.Interfaces;
using DALDATIX.SlcWorker.Validators;

namespace DALDATIX.SlcWorker
{
    public class ValidatorHelper
    {
        #region Fields

        private readonly IValidateManager _validateManager;

        /// <summary>
        /// Maps a version GUID to the validator for it; filled by the first constructor call and
        /// shared by all instances.
        /// </summary>
        private static readonly Dictionary<Guid, IXmlValidator> Validators = new Dictionary<Guid, IXmlValidator>();

        #endregion

        #region Ctor
        public ValidatorHelper(IValidateManager validateManager)
        {
            // Registration happens before the null check, so even a constructor call that throws
            // leaves the registry filled.
            if (Validators.Count == 0)
            {
                Validators.Add(new Guid("e5505800-a19b-47ed-af5f-9a8baf169e52"), new XmlValidator());
            }
            if (validateManager == null)
            {
                throw new NullReferenceException("Менеджер получения валидационных параметров не может равняться null");
                
            }
            _validateManager = validateManager;
        }
        #endregion
        
        #region Методы

        /// <summary>
        /// Text that is not a GUID, including the empty string that GetVersion returns for a
        /// document without a version, yields false.
        /// </summary>
        public bool CanValidatedDocument(string version)
        {
            try
            {
                var uidVersion = new Guid(version);
                return CanValidatedDocument(uidVersion);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool CanValidatedDocument(Guid version)
        {
            foreach (var id in Validators.Keys)
            {
                if (id == version)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// A document without a Version element gives an empty string, which the string overload
        /// turns into false.
        /// </summary>
        public bool CanValidatedDocument(XmlDocument xmlDocument)
        {
            return CanValidatedDocument(GetVersion(xmlDocument));
        }

        /// <summary>
        /// A null validator, from a null document, a missing version or an unregistered GUID, falls
        /// through to the final throw. Malformed version text makes the Guid constructor throw, and
        /// that exception is replaced by a bare NotSuppotedDocumentException.
        /// </summary>
        public bool IsValidate(XmlDocument xmlDocument,out string errorReason)
        {
            try
            {
                var validator = GetValidator(xmlDocument);
                if(validator != null)
                    return validator.IsValidate(xmlDocument, out errorReason);
            }
            catch (AuthorizationException exception)
            {
                throw new AuthorizationException(exception);
            }
            catch (DataManagerException exception)
            {
                throw new DataManagerException(exception, exception.ExceptionType, exception.ErrorCode);
            }
            catch (Exception)
            {
                throw new NotSuppotedDocumentException();
            }
            throw new NotSuppotedDocumentException();
        }

        /// <summary>
        /// Same routing as the overload with an error reason, but it uses the validator's
        /// stop-at-first-failure check and returns no message.
        /// </summary>
        public bool IsValidate(XmlDocument xmlDocument)
        {
            try
            {
                var validator = GetValidator(xmlDocument);
                if (validator != null)
                    return validator.IsValidate(xmlDocument);
            }
            catch (AuthorizationException exception)
            {
                throw new AuthorizationException(exception);
            }
            catch (DataManagerException exception)
            {
                throw new DataManagerException(exception, exception.ExceptionType, exception.ErrorCode);
            }
            catch (Exception)
            {
                throw new NotSuppotedDocumentException();
            }
            throw new NotSuppotedDocumentException();
        }

        /// <summary>
        /// Returns null rather than throwing for a null document, an empty version or a GUID with
        /// no registered validator. Parameters are loaded before the validator is returned, so
        /// callers always get a validator that has been through LoadValidatorParam.
        /// </summary>
        private IXmlValidator GetValidator(XmlDocument xmlDocument)
        {
            IXmlValidator validator = null;
            if(xmlDocument != null)
            {
                var version = GetVersion(xmlDocument);
                if (!string.IsNullOrEmpty(version))
                {
                    var uidVersion = new Guid(version);
                    if (Validators.TryGetValue(uidVersion, out validator))
                    {
                        LoadValidatorParam(validator);
                        return validator;
                    }
                    
                }
            }
            return validator;
        }

        /// <summary>
        /// Parameters are fetched only while the validator reports none loaded. Because validators
        /// are shared, a later helper with a different manager reuses what the first one loaded.
        /// </summary>
        private void LoadValidatorParam(IXmlValidator validator)
        {
            if (validator.IsParamsLoaded)
                return;
            try
            {
                validator.LoadParam(_validateManager.GetParams(validator.SupportedVersion.ToString().ToUpper()));
            }
            catch (AuthorizationException exception)
            {
                throw new AuthorizationException(exception);
            }
            catch (DataManagerException exception)
            {
                throw new DataManagerException(exception, exception.ExceptionType, exception.ErrorCode);
            }
        }

        private static string GetVersion(XmlDocument xmlDocument)
        {
            var version = string.Empty;
            if (xmlDocument != null)
            {
                var node = xmlDocument.SelectSingleNode("*/Version");
                if (node != null)
                {
                    return node.InnerText;
                }
            }
            return version;
        }

        #endregion
    }
}
