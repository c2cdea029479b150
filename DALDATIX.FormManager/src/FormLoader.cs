/*
 * Produces a data-entry form through a form builder, preferring one cached in FormStorage and
 * otherwise loading it from an assembly named in the configuration. The document overload keys the
 * cache by the document's version and reads the configuration only on a miss. The form-type
 * overloads first take the default entry for the type and key the cache by its version. On a miss,
 * the assembly in the application folder is loaded, the named type is created, given its inputs
 * and asked for a form, and the builder is then cached. Failures surface as the module's own
 * exception types, with messages from the resource manager.
 */
using System;
using DALDATIX.DataManager.Common.Interfaces.Builders;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using ConfigurationHandler.Interfaces;
using DALDATIX.FormManager.Config;
using DALDATIX.FormManager.Exceptions;
using DALDATIX.FormManager.Helper;
using DALDATIX.FormWorkerInterfaces.Enums;
using DALDATIX.FormWorkerInterfaces.Interfaces;
using DALDATIX.ResourceHandler;

namespace DALDATIX.FormManager
{
    /// <summary>
    /// Предназначен для построения окна ввода данных
    /// </summary>
    public class FormLoader
    {
        /// <summary>
        /// Загружает окно ввода данных для документа
        /// </summary>
        /// <param name="config">Конфигурация</param>
        /// <param name="document">Документ</param>
        /// <param name="managerBuilder">Построитель менеджеров</param>
        /// <returns>Окно ввода данных</returns>
        public ISDFOForm GetForm(ICustomSettings config, IManagerBuilder managerBuilder, IDocument document)
        {
            // An empty version can select neither a cache entry nor a config entry, so it is
            // rejected before any lookup.
            Guid documentVersion = document.Header.DocumentVersion;
            if (documentVersion == Guid.Empty)
            {
                throw new GetFormVersionException(SimpleResourceManager.Current.GetString(this, "GetFormVersionException"));
            }
            // A builder cached by an earlier call for the same version is reused, with this call's
            // inputs set on it.
            IFormBuilder builder = FormStorage.Find(documentVersion);
            if (builder != null)
            {
                try
                {
                    ISDFOForm f = FormStorage.Load(config, builder, managerBuilder, document);
                    // If the cached builder returns null, the code falls through to loading the
                    // assembly again. The later Add then keeps the old cached builder because its
                    // key is already present.
                    if (f != null)
                    {
                        return f;
                    }
                }
                catch (Exception ex)
                {
                    throw new CreateInstanceFormException(ex.Message, ex);
                }
            }

            DllInfo dllInfo;
            try
            {
                dllInfo = ConfigWorker.GetDllInfoByVersion(documentVersion);
            }
            catch (GetInfoDllException ex)
            {
                // A configuration failure is rethrown as the same exception type with the same
                // message.
                throw new GetInfoDllException(ex.Message);
            }

            if (dllInfo == null)
            {
                // This is reached when the file loaded but holds no Form entry for this version.
                // The version is formatted into the resource message.
                throw new GetInfoDllException(string.Format(SimpleResourceManager.Current.GetString(this, "GetInfoDLLException"), documentVersion));
            }
            // DllName is a file name relative to the folder holding this assembly. For example,
            // Forms.dll resolves to that folder followed by \Forms.dll.
            string dll = FormManagerConfig.AppPath + @"\" + dllInfo.DllName;
            if (!System.IO.File.Exists(dll))
            {
                throw new DllFormNotFoundException(SimpleResourceManager.Current.GetString(this, "DLLFormNotFoundException"));
            }
            try
            {
                // LoadFile loads the assembly from this exact path. CreateInstance looks up the
                // type named by DllNamespace, ignoring case. A type that does not implement
                // IFormBuilder fails the cast, and a missing type makes the next call fail; the
                // catch wraps both cases.
                System.Reflection.Assembly a = System.Reflection.Assembly.LoadFile(dll);
                var fb = (IFormBuilder)a.CreateInstance(dllInfo.DllNamespace, true);
                // Inputs are set before Load, which builds the form from them.
                fb.SetBuilderData(config, managerBuilder, document);
                ISDFOForm f = fb.Load();
                // The builder is cached only after Load returns, so a builder whose Load throws is
                // never stored.
                FormStorage.Add(documentVersion, fb);
                return f;
            }
            catch (Exception ex)
            {
                throw new CreateInstanceFormException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Загружает окно ввода данных для документа
        /// </summary>
        /// <param name="config">Конфигурация</param>
        /// <param name="document">Документ</param>
        /// <param name="managerBuilder">Построитель менеджеров</param>
        /// <param name="formType">Тип отображаемой формы</param>
        /// <returns>Окно ввода данных</returns>
        public ISDFOForm GetForm(ICustomSettings config, IManagerBuilder managerBuilder, IDocument document, DALDATIXFormType formType)
        {
            // The version is required here even though the entry is chosen by formType alone.
            Guid documentVersion = document.Header.DocumentVersion;
            if (documentVersion == Guid.Empty)
            {
                throw new GetFormVersionException(SimpleResourceManager.Current.GetString(this, "GetFormVersionException"));
            }
            DllInfo dllInfo;
            try
            {
                dllInfo = ConfigWorker.GetDllDefaultInfo(formType);
            }
            catch (GetInfoDllException ex)
            {
                throw new GetInfoDllException(ex.Message);
            }

            if (dllInfo == null)
            {
                // The not-found message is formatted with the document version, not with the form
                // type.
                throw new GetInfoDllException(string.Format(SimpleResourceManager.Current.GetString(this, "GetInfoDLLException"), documentVersion));
            }
            // The cache is checked by the DllVersion of the default entry for formType.
            IFormBuilder builder = FormStorage.Find(dllInfo.DllVersion);
            if (builder != null)
            {
                try
                {
                    ISDFOForm f = FormStorage.Load(config, builder, managerBuilder, document);
                    if (f != null)
                    {
                        return f;
                    }
                }
                catch (Exception ex)
                {
                    throw new CreateInstanceFormException(ex.Message, ex);
                }
            }
            string dll = FormManagerConfig.AppPath + @"\" + dllInfo.DllName;
            if (!System.IO.File.Exists(dll))
            {
                throw new DllFormNotFoundException(SimpleResourceManager.Current.GetString(this, "DLLFormNotFoundException"));
            }
            string ns = dllInfo.DllNamespace;
            try
            {
                System.Reflection.Assembly a = System.Reflection.Assembly.LoadFile(dll);
                var fb = (IFormBuilder)a.CreateInstance(ns, true);
                fb.SetBuilderData(managerBuilder, document);
                ISDFOForm f = fb.Load();
                // Cached under the DllVersion of the default entry, so later calls for this form
                // type reuse this default builder.
                FormStorage.Add(dllInfo.DllVersion, fb);
                return f;
            }
            catch (Exception ex)
            {
                throw new CreateInstanceFormException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Загружает окно ввода данных для пользователя
        /// </summary>
        /// <param name="config">Конфигурация</param>
        /// <param name="user">Пользователь</param>
        /// <param name="managerBuilder">Построитель менеджеров</param>
        /// <param name="formType">Тип отображаемой формы</param>
        /// <returns>Окно ввода данных</returns>
        public ISDFOForm GetForm(ICustomSettings config, IManagerBuilder managerBuilder, IUser user, DALDATIXFormType formType)
        {
            // A user has no document version, so the form type alone selects the default entry,
            // and there is no version check.
            DllInfo dllInfo;
            try
            {
                dllInfo = ConfigWorker.GetDllDefaultInfo(formType);
            }
            catch (GetInfoDllException ex)
            {
                throw new GetInfoDllException(ex.Message);
            }

            if (dllInfo == null)
            {
                // Here the form type, not a version, is formatted into the message.
                throw new GetInfoDllException(string.Format(SimpleResourceManager.Current.GetString(this, "GetInfoDLLException"), formType));
            }
            IFormBuilder builder = FormStorage.Find(dllInfo.DllVersion);
            if (builder != null)
            {
                try
                {
                    // For a user, the builder's Create is used instead of Load, and the cached
                    // builder receives the user as its input.
                    ISDFOForm f = FormStorage.Create(config, builder, managerBuilder, user);
                    if (f != null)
                    {
                        return f;
                    }
                }
                catch (Exception ex)
                {
                    throw new CreateInstanceFormException(ex.Message, ex);
                }
            }

            string dll = FormManagerConfig.AppPath + @"\" + dllInfo.DllName;
            if (!System.IO.File.Exists(dll))
            {
                throw new DllFormNotFoundException(SimpleResourceManager.Current.GetString(this, "DLLFormNotFoundException"));
            }
            try
            {
                System.Reflection.Assembly a = System.Reflection.Assembly.LoadFile(dll);
                var fb = (IFormBuilder)a.CreateInstance(dllInfo.DllNamespace, true);
                fb.SetBuilderData(config, managerBuilder, user);
                ISDFOForm f = fb.Create();
                // This cache is shared with the document overloads, so the same DllVersion key may
                // hold a builder that was first made for a document.
                FormStorage.Add(dllInfo.DllVersion, fb);
                return f;
            }
            catch (Exception ex)
            {
                throw new CreateInstanceFormException(ex.Message, ex);
            }
        }
    }
}
