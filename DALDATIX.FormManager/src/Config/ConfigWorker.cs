/*
 * Loads the form-manager XML file once into two static lists of DllInfo and answers lookups
 * against them. LoadXml fills one list from Forms/Form entries, searched by version, and one from
 * Defaults/Default entries, searched by form type, then sets a flag. Each public lookup runs the
 * load on first use and returns the first matching entry, or null when none matches. The lists and
 * the flag are static and shared by every caller in the process.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using DALDATIX.FormManager.Exceptions;
using DALDATIX.FormManager.Helper;
using DALDATIX.FormWorkerInterfaces.Enums;
using DALDATIX.ResourceHandler;

namespace DALDATIX.FormManager.Config
{
    internal static class ConfigWorker
    {
        /// <summary>
        /// Set only at the end of LoadXml. A missing file throws before it is set, so the next
        /// lookup tries again. A file that fails to parse leaves empty lists and still sets it.
        /// </summary>
        private static bool _isLoadXml;
        private static List<DllInfo> _forms;
        private static List<DllInfo> _defaultForms;

        private static void LoadXml()
        {
            if (_isLoadXml)
            {
                return;
            }
            if (!System.IO.File.Exists(FormManagerConfig.XmlPath))
            {
                throw new GetInfoDllException("FormManagerConfig.xml");
            }
            var doc = new XmlDocument();
            try
            {
                doc.Load(FormManagerConfig.XmlPath);
            }
            catch (Exception ex)
            {
                // The parse error is shown to the user and not rethrown, so the queries below run
                // on an empty document and find no entries.
                MessageBox.Show("Bad load FormManagerConfig.xml file : " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            XmlNodeList selectNodes = doc.SelectNodes("FormManagerConfig/Forms/Form");
            if (selectNodes != null)
            {
                _forms = new List<DllInfo>(selectNodes.Count);
                foreach (XmlNode node in selectNodes)
                {
                    // A DLLVersion whose text is not a valid Guid throws here, and the catch drops
                    // only that entry while the loop goes on.
                    try
                    {
                        var dllInfo = new DllInfo();
                        // Element names are case-sensitive and must match this mixed casing
                        // exactly: DLLVersion, DllName, DLLNamespace.
                        XmlNode xmlNode1 = node["DLLVersion"];
                        // An absent or empty DLLVersion keeps Guid.Empty, and the entry is still
                        // added.
                        if (xmlNode1 != null && !string.IsNullOrEmpty(xmlNode1.InnerText))
                        {
                            dllInfo.DllVersion = new Guid(xmlNode1.InnerText);
                        }
                        XmlNode xmlNode2 = node["DllName"];
                        if (xmlNode2 != null)
                        {
                            dllInfo.DllName = xmlNode2.InnerText;
                        }
                        XmlNode xmlNode3 = node["DLLNamespace"];
                        if (xmlNode3 != null)
                        {
                            dllInfo.DllNamespace = xmlNode3.InnerText;
                        }
                        _forms.Add(dllInfo);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            XmlNodeList defNodes = doc.SelectNodes("FormManagerConfig/Defaults/Default");
            if (defNodes != null)
            {
                _defaultForms = new List<DllInfo>(defNodes.Count);
                foreach (XmlNode node in defNodes)
                {
                    try
                    {
                        var dllInfo = new DllInfo();
                        XmlNode xmlNode = node["FormType"];
                        if (xmlNode != null)
                        {
                            // The text is read as a decimal integer and cast without a range
                            // check, so "2" gives the enum value 2. Non-numeric or empty text
                            // throws, which drops the entry.
                            dllInfo.FormType = (DALDATIXFormType)Convert.ToInt32(xmlNode.InnerText);
                        }
                        XmlNode xmlNode1 = node["DLLVersion"];
                        if (xmlNode1 != null)
                        {
                            // Unlike the Forms section, empty text is not skipped here; it throws
                            // and drops the default entry.
                            dllInfo.DllVersion = new Guid(xmlNode1.InnerText);
                        }
                        XmlNode xmlNode2 = node["DllName"];
                        if (xmlNode2 != null)
                        {
                            dllInfo.DllName = xmlNode2.InnerText;
                        }
                        XmlNode xmlNode3 = node["DLLNamespace"];
                        if (xmlNode3 != null)
                        {
                            dllInfo.DllNamespace = xmlNode3.InnerText;
                        }
                        _defaultForms.Add(dllInfo);
                    }
                    catch (Exception)
                    {

                    }
                }
            }
            _isLoadXml = true;
        }

        public static DllInfo GetDllInfoByVersion(Guid version)
        {
            if (!_isLoadXml)
            {
                LoadXml();
            }
            if (_forms == null)
            {
                throw new GetInfoDllException(SimpleResourceManager.Current.GetString("DynamicFormConfigFileLoadError"));
            }
            // Only the first entry with this version is returned, so later duplicates are never
            // found.
            return _forms.Find(x => x.DllVersion == version);
        }

        public static DllInfo GetDllDefaultInfo(DALDATIXFormType formType)
        {
            if (!_isLoadXml)
            {
                LoadXml();
            }
            if (_forms == null)
            {
                throw new GetInfoDllException(SimpleResourceManager.Current.GetString("DynamicFormConfigFileLoadError"));
            }
            // The same rule applies by form type: duplicates after the first are ignored, and null
            // means there is no default.
            return _defaultForms.Find(x => x.FormType == formType);
        }
    }
}
