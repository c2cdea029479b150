/*
 * Converts an UpdateHelper to and from a hand-built XmlDocument whose root element is Root. GetXml
 * writes the header fields, then one UpdateInformation element per entry with its file name,
 * comment, Using list and Body as Base64. FillClass reads those element names back into a new
 * UpdateHelper. The two are not exact inverses: GetXml omits Length, Hash and BrokenFilesInfo, and
 * FillClass ignores Version. Only what GetXml writes therefore survives a round trip.
 */
using System;
using System.Xml;
using DALDATIX.FormWorkerInterfaces.Exceptions;

namespace DALDATIX.UpdateWorker.Helper
{
    public class XmlWorker
    {
        public XmlDocument GetXml(UpdateHelper general)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "utf-16", null);
                doc.AppendChild(dec);

                XmlNode root = doc.CreateElement("Root");

                XmlNode version = doc.CreateElement("Version");
                version.InnerText = general.Version.ToString();
                root.AppendChild(version);

                XmlNode documentUniqueIdentifier = doc.CreateElement("DocumentUniqueIdentifier");
                // Reading DocumentUniqueIdentifier generates and stores a Guid in general if none
                // was set, so GetXml can change the object it is given.
                documentUniqueIdentifier.InnerText = general.DocumentUniqueIdentifier.ToString();
                root.AppendChild(documentUniqueIdentifier);

                XmlNode filesCount = doc.CreateElement("FilesCount");
                filesCount.InnerText = general.FilesCount.ToString();
                root.AppendChild(filesCount);

                XmlNode updateVersion = doc.CreateElement("UpdateVersion");
                updateVersion.InnerText = general.UpdateVersion;
                root.AppendChild(updateVersion);

                XmlNode releaseDate = doc.CreateElement("ReleaseDate");
                // An unset ReleaseDate leaves an empty element, which FillClass then skips because
                // empty text fails DateTime.TryParse.
                if (general.ReleaseDate != null)
                    releaseDate.InnerText = general.ReleaseDate.Value.ToString("yyyy-MM-dd");
                root.AppendChild(releaseDate);

                XmlNode description = doc.CreateElement("Description");
                description.InnerText = general.Description;
                root.AppendChild(description);

                XmlNode updateInformations = doc.CreateElement("UpdateInformations");
                foreach (var information in general.Informations)
                {
                    XmlNode updateInformation = doc.CreateElement("UpdateInformation");

                    XmlNode fileName = doc.CreateElement("FileName");
                    fileName.InnerText = information.FileName;

                    XmlNode comment = doc.CreateElement("Comment");
                    comment.InnerText = information.Comment;
                    
                    updateInformation.AppendChild(fileName);
                    updateInformation.AppendChild(comment);

                    XmlNode uses = doc.CreateElement("Using");

                    foreach (var use in information.ModuleUsing)
                    {
                        XmlNode modUse = doc.CreateElement("Use");
                        modUse.InnerText = use.ModuleName;

                        uses.AppendChild(modUse);
                    }

                    updateInformation.AppendChild(uses);

                    XmlNode body = doc.CreateElement("Body");
                    // A null Body gives an empty Body element, and FillClass reads that back as a
                    // null Body.
                    if (information.Body != null)
                        body.InnerText = Convert.ToBase64String(information.Body);

                    updateInformation.AppendChild(body);

                    updateInformations.AppendChild(updateInformation);
                }

                root.AppendChild(updateInformations);
                // Root is attached only after all its children are built, so an exception partway
                // leaves the document without a root.
                doc.AppendChild(root);
            }
            catch (InvalidOperationException ex)
            {
                // All three catch blocks wrap the error the same way, so callers only need to
                // handle FillClassException.
                throw new FillClassException(ex.Message, ex);
            }
            catch (XmlException exc)
            {
                throw new FillClassException(exc.Message, exc);
            }
            catch (Exception e)
            {
                throw new FillClassException(e.Message, e);
            }
            return doc;
        }

        public UpdateHelper FillClass(XmlDocument doc)
        {
            // Returns null for a null document or for one with no root element.
            if (doc == null)
            {
                return null;
            }

            if (doc.DocumentElement != null)
            {
                UpdateHelper result = new UpdateHelper();

                // The element indexer returns the first direct child with that name, or null. Text
                // that is not a valid Guid makes the Guid constructor throw, and that exception is
                // not caught here. If the element is absent, the result generates its own Guid on
                // first read.
                XmlNode requestid = doc.DocumentElement["DocumentUniqueIdentifier"];
                if (requestid != null)
                    result.DocumentUniqueIdentifier = new Guid(requestid.InnerText);

                XmlNode updatever = doc.DocumentElement["UpdateVersion"];
                if (updatever != null)
                    result.UpdateVersion = updatever.InnerText;

                XmlNode fileCount = doc.DocumentElement["FilesCount"];

                if (fileCount != null)
                {
                    string fC = fileCount.InnerText;
                    int fC1;

                    // FilesCount stays 0 when the element is missing, empty or not an integer.
                    if ((!string.IsNullOrEmpty(fC)) && int.TryParse(fC, out fC1))
                    {
                        result.FilesCount = fC1;
                    }
                }

                XmlNode releaseDate = doc.DocumentElement["ReleaseDate"];
                DateTime rDate;
                
                // A missing or unparsable ReleaseDate leaves the property null.
                if (releaseDate != null && DateTime.TryParse(releaseDate.InnerText, out rDate))
                {
                    result.ReleaseDate = rDate;
                }

                XmlNode description = doc.DocumentElement["Description"];
                if (description != null)
                    result.Description = description.InnerText;

                // GetElementsByTagName searches the whole document, not only Root's children.
                // SelectNodes then takes only the direct UpdateInformation children of each match.
                XmlNodeList updateInfs = doc.GetElementsByTagName("UpdateInformations");
                foreach (XmlNode node in updateInfs)
                {
                    foreach (XmlNode updateInformation in node.SelectNodes("UpdateInformation"))
                    {
                        UpdateInformation info = new UpdateInformation();

                        XmlNode fileName = updateInformation["FileName"];
                        if (fileName != null)
                            info.FileName = fileName.InnerText;

                        XmlNode comment = updateInformation["Comment"];
                        if (comment != null)
                            info.Comment = comment.InnerText;

                        XmlNode body = updateInformation["Body"];
                        // Text that is not valid Base64 makes Convert.FromBase64String throw, and
                        // the exception reaches the caller.
                        if (body != null && (!string.IsNullOrEmpty(body.InnerText)))
                        {
                            info.Body = Convert.FromBase64String(body.InnerText);
                        }

                        XmlNode uses = updateInformation["Using"];

                        if (uses != null)
                        {
                            // Every child node of Using becomes a module entry whatever its name,
                            // using that node's inner text.
                            foreach (XmlNode use in uses)
                            {
                                info.ModuleUsing.Add(new ModuleUsing() { ModuleName = use.InnerText });
                            }
                        }

                        result.Informations.Add(info);
                    }
                }

                return result;
            }
            return null;
        }
    }
}
