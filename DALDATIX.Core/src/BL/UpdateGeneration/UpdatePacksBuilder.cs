/*
 * Packs database update material into a zip archive, one method per target system.
 * CreateDBUpdatesForSFM adds XSD schemas and FM1 XAML templates, then passes the lists of added
 * files together with directory and rule data to a text template that renders update_data.sql, and
 * adds shell and batch runner scripts from resources. CreateDBUpdatesForBIS keeps only the current
 * version of each message type, adds their schemas, and writes three semicolon-separated CSV files
 * of directory data. Both methods build every entry in memory and write the archive only when Save
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Data.EntityClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Schema;
using CsvHelper;
using CsvHelper.Configuration;
using Ionic.Zip;
using Ionic.Zlib;
using DALDATIX.Core.BL.Models;
using DALDATIX.Core.Common;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.DAL;
using DALDATIX.Core.DAL.SLC;
using DALDATIX.Core.Resources;
using DALDATIX.Core.Utils;

namespace DALDATIX.Core.BL.UpdateGeneration
{
	public class UpdatePacksBuilder
	{
		#region Fields

		readonly DirectoryService _directoryService;

		readonly FM1DirectoryService _fm1DirectoryService;

		readonly MessagesService _messagesService;

		readonly ResourcesService _rman;

		readonly RuleService _ruleService;

		#endregion

		#region Constructors

		public UpdatePacksBuilder(DirectoryService directoryService, FM1DirectoryService fm1DirectoryService, RuleService ruleService, MessagesService messagesService, ResourcesService rman)
		{
			_directoryService = directoryService;
			_fm1DirectoryService = fm1DirectoryService;
			_ruleService = ruleService;
			_messagesService = messagesService;
			_rman = rman;
		}

		#endregion

		#region Public Methods

		public void CreateDBUpdatesForSFM(string zipFileName)
		{
			using (var zipArchive = new ZipFile())
			{
				zipArchive.CompressionLevel = CompressionLevel.BestCompression;
				zipArchive.CompressionMethod = CompressionMethod.Deflate;

				var messageVersions = _ruleService.GetMessageVersions(new MessageType[] { MessageType.FM1, MessageType.BIS_CL01, MessageType.BIS_CZ01, MessageType.BIS_LIC_SUBMISSION });

				var schemaItems = new List<DBUpdatesForSFMTemplate.SchemaItem>();
				foreach (var item in messageVersions.Select(v => Tuple.Create(v, _ruleService.GetXmlSchema(v.VersionCode))))
				{
					// The stream is left open because DotNetZip reads entry streams when Save
					// runs, after this loop.
					var stream = new MemoryStream();
					var vc = item.Item1.VersionCode.ToString().ToUpper();
					// A version without a schema still gets a SchemaItem with no FileName, so the
					// template receives every version.
					if (item.Item2 == null) 
						schemaItems.Add(new DBUpdatesForSFMTemplate.SchemaItem {VersionCode = vc});
					else
					{
						item.Item2.Write(stream);

						// The type goes in as its integer value and the code upper-cased, so type
						// 3 with code "abc" gives "Schema.3.ABC.xsd".
						var schemaFileName = String.Format("Schema.{0}.{1}.xsd", (Int32) item.Item1.MessageType, vc);
						// Write leaves the position at the end; without rewinding, the entry would
						// be empty.
						stream.Seek(0, SeekOrigin.Begin);
						zipArchive.AddEntry(schemaFileName, stream);
						schemaItems.Add(new DBUpdatesForSFMTemplate.SchemaItem { VersionCode = vc, FileName = schemaFileName });
					}
				}

				var templateItems = new List<DBUpdatesForSFMTemplate.TemplateItem>();
				// Only FM1 versions have templates, and each yields two TemplateItems: the GetXAML
				// call with false feeds the NotEditable entry and the call with true the Editable
				// one.
				foreach (var item in messageVersions.Where(x => x.MessageType == MessageType.FM1).Select(v => Tuple.Create(v, _messagesService.GetXAML(v.VersionCode, false), _messagesService.GetXAML(v.VersionCode, true))))
				{
					var vc = item.Item1.VersionCode.ToString().ToUpper();
					string fileName = null;

					// An empty template still records its item, only without a FileName.
					if (!Utility.IsNullOrEmpty(item.Item2))
					{
						fileName = String.Format("TPL.{0}.NotEditable.{1}.xaml", (Int32)item.Item1.MessageType, vc);
						// UTF8Encoding(false) writes the text without a byte-order mark.
						zipArchive.AddEntry(fileName, item.Item2, new UTF8Encoding(false));
						templateItems.Add(new DBUpdatesForSFMTemplate.TemplateItem { FileName = fileName, IsEditable = false, VersionCode = vc });
					}
					else
						templateItems.Add(new DBUpdatesForSFMTemplate.TemplateItem { IsEditable = false, VersionCode = vc });

					if (!Utility.IsNullOrEmpty(item.Item3))
					{
						fileName = String.Format("TPL.{0}.Editable.{1}.xaml", (Int32)item.Item1.MessageType, vc);
						zipArchive.AddEntry(fileName, item.Item3, new UTF8Encoding(false));
						templateItems.Add(new DBUpdatesForSFMTemplate.TemplateItem { FileName = fileName, IsEditable = true, VersionCode = vc });
					}
					else
						templateItems.Add(new DBUpdatesForSFMTemplate.TemplateItem { IsEditable = true, VersionCode = vc });
				}
				var template = new DBUpdatesForSFMTemplate(_fm1DirectoryService.GetAllFM1Revisions(), _fm1DirectoryService.GetAllFM1RevAnalytictypes(), _directoryService.GetExporteableToSFMDirectory(), _directoryService.GetExporteableToSFMDirectoryValues(), _ruleService.GetExporteableToSFMData(), schemaItems, templateItems);
				var updateDataText = template.TransformText();
				zipArchive.AddEntry("update_data.sql", updateDataText, new UTF8Encoding(false));

				var bat = _rman.GetString(CoreResourcesIndex.UpdateDataBash);
				zipArchive.AddEntry("update_data.sh", bat, new UTF8Encoding(false));

				bat = _rman.GetString(CoreResourcesIndex.UpdateDataBat);
				zipArchive.AddEntry("update_data.bat", bat, new UTF8Encoding(false));

				// Nothing is written to disk before this call, so an exception earlier leaves no
				// archive file.
				zipArchive.Save(zipFileName);
			}
		}

		public void CreateDBUpdatesForBIS(string zipFileName)
		{
			using (var zipArchive = new ZipFile())
			{
				{
					zipArchive.CompressionLevel = CompressionLevel.BestCompression;
					zipArchive.CompressionMethod = CompressionMethod.Deflate;

					// Same four message types as for SFM, but the filter below keeps at most one
					// version per type.
					var tmps = _ruleService.GetMessageVersions(new MessageType[] {MessageType.FM1, MessageType.BIS_CL01, MessageType.BIS_CZ01, MessageType.BIS_LIC_SUBMISSION});
					// For each message type, picks the highest Version (then FM1RevisionID, or
					// Version when that is null) that has started and not yet ended. A type with no
					// such version is left out.
					var messageVersions = tmps.GroupBy(x => x.MessageType).Select(x => x.OrderByDescending(v => v.Version).ThenByDescending(v => v.FM1RevisionID ?? v.Version).FirstOrDefault(v => (v.StartDate < DateTime.Now) && (v.EndDate == null || v.EndDate.Value > DateTime.Now))).Where(v => v != null).ToList();

					foreach (var item in messageVersions.Select(v => Tuple.Create(v, _ruleService.GetXmlSchema(v.VersionCode))))
					{
						var stream = new MemoryStream();
						var vc = item.Item1.VersionCode.ToString().ToUpper();
						// Unlike the SFM pack, a version without a schema is skipped and leaves no
						// record.
						if (item.Item2 != null)
						{
							item.Item2.Write(stream);

							var schemaFileName = String.Format("Schema.{0}.{1}.xsd", (Int32) item.Item1.MessageType, vc);
							stream.Seek(0, SeekOrigin.Begin);
							zipArchive.AddEntry(schemaFileName, stream);
						}
					}

					// One configuration serves all three files: semicolon delimiter with a header
					// row first.
					CsvConfiguration csvConfiguration = new CsvConfiguration(CultureInfo.InvariantCulture)
					{
						Delimiter = ";",
						Encoding = Encoding.UTF8,
						HasHeaderRecord = true
					};

					StringBuilder result = new StringBuilder();
					// The writers are disposed before result is read, so buffered CSV output has
					// reached the StringBuilder.
					using (StringWriter sw = new StringWriter(result))
					using (CsvWriter csv = new CsvWriter(sw, csvConfiguration))
					{
						// The registered class map decides which columns the records write and
						// under which headers.
						csv.Context.RegisterClassMap<ANALYTICTYPESMap>();
						csv.WriteRecords(_directoryService.GetExporteableToBISDirectory());
					}
					zipArchive.AddEntry("analytictypes.csv", result.ToString(), Encoding.UTF8);

					// A fresh builder for each file keeps the CSV texts apart.
					result = new StringBuilder();
					using (StringWriter sw = new StringWriter(result))
					using (CsvWriter csv = new CsvWriter(sw, csvConfiguration))
					{
						csv.Context.RegisterClassMap<ANALYTICCODESMap>();
						csv.WriteRecords(_directoryService.GetExporteableToBISDirectoryValues());
					}
					zipArchive.AddEntry("analyticcodes.csv", result.ToString(), Encoding.UTF8);

					result = new StringBuilder();
					using (StringWriter sw = new StringWriter(result))
					using (CsvWriter csv = new CsvWriter(sw, csvConfiguration))
					{
						csv.Context.RegisterClassMap<FM1_REV_ANALYTICTYPESMap>();
						// First throws InvalidOperationException when no current FM1 version
						// survived the filter, so this pack cannot be built without one.
						csv.WriteRecords(_directoryService.GetExporteableToBISFM1Directories(messageVersions.First(x => x.MessageType == MessageType.FM1).VersionCode));
					}
					zipArchive.AddEntry("fm1_rev_analytictypes.csv", result.ToString(), Encoding.UTF8);

					zipArchive.Save(zipFileName);
				}
			}
		}

		#endregion
	}
}
