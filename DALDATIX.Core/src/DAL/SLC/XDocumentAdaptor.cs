/*
 * Reads field values out of an XML document using each field's XPath, and checks those values
 * against directory code lists. The constructor resolves the message type from the version code.
 * GetField loads the field definitions on first use. GetFieldValue splits a field's XPath into a
 * parent path and a final element or attribute name, builds one value per matching parent, and
 * passes each value through ConvertToFieldDataType. GetAT chooses directory identifiers by message
 * type, in some cases reading a companion "AT" field through GetContextValue. CheckDirectoryValue
 * looks values up in those directories and caches the code lists in a static dictionary shared by
 * every instance.
 */
using DALDATIX.Core.BL;
using DALDATIX.Core.BL.SLC;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.Common.DAL;
using DALDATIX.Core.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;

namespace DALDATIX.Core.DAL.SLC
{
	internal class XDocumentAdaptor : IDocumentSLCAdaptor
	{
		/// <summary>
		/// Keeps the element a value was read from, so GetContextValue can later resolve related
		/// fields relative to it; counted values carry a null ParentNode.
		/// </summary>
		internal sealed class XDocumentFieldValue : DocumentFieldValue
		{
			public XElement ParentNode { get; private set; }

			public XDocumentFieldValue(DocumentField documentField, XElement parentNode, string value, int index = 0)
				: base(documentField, index)
			{
				this.ParentNode = parentNode;
				this.Value = value;
			}
		}

		private readonly MessagesService _messagesService;
		private readonly RuleService _ruleService;
		private readonly IFM1DirectoryService _fm1DirectoryService;
		private readonly IDirectoryService _directoryService;

		private MessageType _messageType;
		private Guid _versionCode;
		private XDocument _xml;
		/// <summary>
		/// Filled by the first GetField call and reused afterwards.
		/// </summary>
		private Dictionary<string, DocumentField> _fields;

		public XDocumentAdaptor(Guid versionCode, XDocument xml, RuleService ruleService,
			MessagesService messagesService, IFM1DirectoryService fm1DirectoryService, IDirectoryService directoryService)
		{
			_messagesService = messagesService;
			_ruleService = ruleService;
			_fm1DirectoryService = fm1DirectoryService;
			_directoryService = directoryService;

			_xml = xml;
			_versionCode = versionCode;

			// An unknown version code throws here, so every constructed adaptor has a resolved
			// message type.
			var messageType = _messagesService.GetMessageTypeByCode(_versionCode);
			if (messageType == null)
				throw new ArgumentOutOfRangeException("versionCode");

			_messageType = messageType.Value;
		}

		#region IDocumentSLCAdaptor members

		public DocumentField GetField(string id)
		{
			// Loads all field definitions for the version into a map keyed by ID; duplicate IDs
			// make ToDictionary throw, and an unknown id makes the indexer throw
			// KeyNotFoundException, which GetAT's catch blocks turn into a null result.
			if (_fields == null)
				_fields = _ruleService.GetFields(_versionCode).ToDictionary(f => f.ID, f => f);
			return _fields[id];
		}

		/// <summary>
		/// V_NOTEMPTY becomes "True" or "False", and V_NUMBER becomes the value's 1-based position,
		/// so the third matching parent yields "3"; other types pass through unless XUseExtraCode
		/// maps the raw extra code to its directory analytic code.
		/// </summary>
		public DocumentFieldValue ConvertToFieldDataType(XDocumentFieldValue value)
		{
			switch (value.Field.DataType)
			{
				case DataType.V_NOTEMPTY:
					return new XDocumentFieldValue(value.Field, value.ParentNode, (!string.IsNullOrEmpty(value.Value)).ToString());
				case DataType.V_NUMBER:
					return new XDocumentFieldValue(value.Field, value.ParentNode, value.Index.ToString());
				default:
					if (!value.Field.XUseExtraCode)
						return value;

					var at = GetAT(value);
					// SingleOrDefault throws if two directory entries share the same extra code;
					// no match gives a null value.
					var extraCode = _directoryService.GetDirectoriesValues(at)
						.SelectMany(v => v.Value)
						.SingleOrDefault(v => v.ExtraCode == value.Value);

					return new XDocumentFieldValue(value.Field, value.ParentNode, (extraCode != null) ? extraCode.AnalyticCode.ToString() : null);
			}
		}

		/// <summary>
		/// Applies only to V_COUNT fields and returns a one-item list holding how many parents have
		/// the attribute or child element; exactly one of attrName or nodeName may be given.
		/// </summary>
		private List<DocumentFieldValue> TryGetAggregateFieldValue(DocumentField field,
			string parentXPath, string attrName, string nodeName)
		{
			if (field.DataType != DataType.V_COUNT)
				return null;

			if (attrName != null && nodeName != null)
				throw new ArgumentException("nodeName");

			if (attrName != null)
			{
				var value = new List<DocumentFieldValue>();
				value.Add(new XDocumentFieldValue(field, null, _xml.XPathSelectElements(parentXPath)
					.Where(parent => parent.Attribute(attrName) != null).Count().ToString()));
				return value;
			}
			else if (nodeName != null)
			{
				var value = new List<DocumentFieldValue>();
				value.Add(new XDocumentFieldValue(field, null, _xml.XPathSelectElements(parentXPath)
					.Where(parent => parent.Elements(nodeName).Any()).Count().ToString()));
				return value;
			}

			return null;
		}

		public List<DocumentFieldValue> GetFieldValue(DocumentField field)
		{
			var value = default(List<DocumentFieldValue>);

			var index = field.XPath.IndexOf("/@");
			if (index >= 0)
			{
				var nodeName = field.XPath.Substring(index + 2);
				var parentName = field.XPath.Substring(0, index);
				value = TryGetAggregateFieldValue(field, parentName, nodeName, null);
				if (value == null)
				{
					// Pre-increment gives 1-based positions, which ConvertToFieldDataType uses for
					// V_NUMBER; ToList runs the lambda immediately, so the counter is consumed
					// once.
					var index2 = 0;
					value = _xml.XPathSelectElements(parentName).Select(parent =>
					{
						XAttribute attr = parent.Attribute(nodeName);
						return ConvertToFieldDataType(new XDocumentFieldValue(field, parent, (attr != null) ? attr.Value : null, ++index2));
					}).ToList();
				}
			}
			else if (field.XPath.Length > 1)
			{
				// The search starts before the last character, so a trailing slash is not taken as
				// the separator.
				index = field.XPath.LastIndexOf('/', field.XPath.Length - 2);
				if (index >= 0)
				{
					var parentName = field.XPath.Substring(0, index);
					var nameStartIndex = index + 1;
					var nodeName = field.XPath.Substring(nameStartIndex);
					value = TryGetAggregateFieldValue(field, parentName, null, nodeName);
					if (value == null)
					{
						var index2 = 0;
						value = _xml.XPathSelectElements(parentName).Select(parent =>
						{
							XElement node = parent.Element(nodeName);
							// A parent without the child still yields an entry with a null value,
							// keeping positions aligned with the parents.
							return ConvertToFieldDataType(new XDocumentFieldValue(field, parent, (node != null) ? node.Value.Trim() : null, ++index2));
						}).ToList();
					}
				}
			}

			if (value == null)
			{
				// Reached when the XPath has one character or less, or has no slash before its
				// last character.
				throw new ArgumentException("field.XPath");
			}

			return value;
		}

		/// <summary>
		/// Returns the directory ids a value must belong to; KATO_CITY fields get two consecutive
		/// ids, at and at+1, and any failure while reading the companion "&lt;ID&gt;AT" field gives
		/// null.
		/// </summary>
		private long[] GetAT(DocumentFieldValue value)
		{
			long[] at = null;

			switch (_messageType)
			{
				case MessageType.FM1:
					at = new[] { FM1StructureValidator.GetAT(_fm1DirectoryService, (DirectoryDataCode)value.Field.DataCode.Value, _versionCode) };
					if (value.Field.DataType == DataType.KATO_CITY)
						at = new[] { at[0], at[0] + 1 };
					break;
				case MessageType.RegistrationRequest:
					{
						try
						{
							var valAT = RegistrationRequestXmlStructureValidator.GetAT((DirectoryDataCode)value.Field.DataCode.Value, _versionCode);
							if (value.Field.DataType == DataType.KATO_CITY)
								at = new[] { valAT, valAT + 1 };
							else
								at = new[] { valAT };
						}
						catch (NotSupportedException)
						{
							// Used when the validator has no mapping: the id is read from the
							// field named by this field's ID plus "AT", located relative to the
							// same parent element.
							try
							{
								var fieldAT = GetField(value.Field.ID + "AT");

								var atVal = Convert.ToInt64(GetContextValue(value, fieldAT).Value);
								at = new[] { atVal };
							}
							catch
							{
								return null;
							}
						}
					}
					break;
				default:
					{
						try
						{
							var field = GetField(value.Field.ID + "AT");

							long atVal = Convert.ToInt64(GetContextValue(value, field).Value);
							at = new[] { atVal };
						}
						catch
						{
							return null;
						}
					}
					break;
			}

			return at;
		}

		/// <summary>
		/// Empty values and unresolved ids give false; otherwise each id's code list is tried in
		/// order, and the method returns true at the first list containing the value parsed as a
		/// long.
		/// </summary>
		public bool CheckDirectoryValue(DocumentFieldValue value)
		{
			if (String.IsNullOrEmpty(value.Value))
				return false;

			var atAll = GetAT(value);
			if (atAll == null)
				return false;

			List<long> codesAt = null;
			foreach (var at in atAll)
			{
				if (!_codes.ContainsKey(at))
				{
					// The first directory returned supplies the codes, and they are cached under
					// this id for later calls.
					var ds = _directoryService.GetDirectoriesValues(new[] { at });
					codesAt = ds.First().Value.Select(v => v.AnalyticCode).ToList();
					_codes.Add(at, codesAt);
				}
				else
				{
					codesAt = _codes[at];
				}

				long code = 0;
				if (long.TryParse(value.Value, out code) && codesAt.Contains(code))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Throws when the field has no data code; returns true only when the directory's parent
		/// has the same DataCode as parentField.
		/// </summary>
		public bool CheckChildDirectoryValue(DocumentFieldValue value, DocumentField parentField)
		{
			//получим парент директорию.
			//чтобы сравнить с DataCode из параметра parentField

			if (value.Field.DataCode == null)
				throw new Exception(String.Format("Для реквизита '{0}' ('{1}', версия: '{2}') не задан датакод",
					value.Field.Name, value.Field.ID, value.Field.MessageVersionCode));

			var parentDirectory = _directoryService.GetParentDirectory(value.Field.DataCode.Value, _messageType, _versionCode);

			return (parentDirectory == null) ? false : parentDirectory.DataCode == parentField.DataCode;
		}

		#endregion

		#region XPath search static helper

		/// <summary>
		/// Static, so cached code lists are shared by every adaptor and kept for the life of the
		/// process.
		/// </summary>
		private static Dictionary<long, List<long>> _codes = new Dictionary<long, List<long>>();

		/// <summary>
		/// Получить путь в структуре XML до родительского по отношению к contextPath тэга для тэга requiredPath.
		/// </summary>
		/// <param name="contextPath">Путь в структуре XML до родительского тэга.</param>
		/// <param name="requiredPath">Путь в структуре XML до родительского тэга для тэга requiredPath.</param>
		private static string GetRelativeXPath(string contextPath, string requiredPath, bool fromParent)
		{
			// For context "/Doc/Person/@id" and required "/Doc/Head/Date" with fromParent, the
			// common prefix is ["", "Doc"], so the result is "../Head/Date"; for required
			// "/Doc/Person/Name" it is "Name".
			var contextPathElements = contextPath.Split('/').ToList();
			if (fromParent)
			{
				if (contextPathElements.Count < 1)
					return requiredPath;
				contextPathElements.RemoveAt(contextPathElements.Count - 1);
			}
			var requiredPathElements = requiredPath.Split('/').ToList();

			var maxCommonLength = 0;
			while (maxCommonLength < contextPathElements.Count &&
				maxCommonLength < requiredPathElements.Count &&
				contextPathElements[maxCommonLength] == requiredPathElements[maxCommonLength])
			{
				maxCommonLength++;
			}

			var relativeXPath = String.Concat(Enumerable.Repeat("../", contextPathElements.Count - maxCommonLength));

			requiredPathElements.RemoveRange(0, maxCommonLength);
			relativeXPath += String.Join("/", requiredPathElements);

			// Identical paths leave nothing, and "." selects the context node itself.
			return !String.IsNullOrEmpty(relativeXPath)
				? relativeXPath
				: ".";
		}

		/// <summary>
		/// Single-value counterpart of the list overload that evaluates parentXPath against the
		/// given node instead of the whole document.
		/// </summary>
		private DocumentFieldValue TryGetAggregateFieldValue(XNode xml, DocumentField field, string parentXPath,
			string attrName, string nodeName)
		{
			if (field.DataType != DataType.V_COUNT)
				return null;

			if (attrName != null && nodeName != null)
				throw new ArgumentException("nodeName");

			if (attrName != null)
			{
				return new XDocumentFieldValue(field, null, xml.XPathSelectElements(parentXPath)
					.Where(parent => parent.Attribute(attrName) != null).Count().ToString());
			}
			else if (nodeName != null)
			{
				return new XDocumentFieldValue(field, null, xml.XPathSelectElements(parentXPath)
					.Where(parent => parent.Elements(nodeName) != null).Count().ToString());
			}

			return null;
		}

		private static DocumentFieldValue TryGetAggregateContextValue(XNode node, DocumentField field, string relativePath)
		{
			if (field.DataType != DataType.V_COUNT)
				return null;

			var parentPath = relativePath;
			var attrName = default(string);
			var attrIndex = relativePath.IndexOf("@");
			if (attrIndex >= 0)
			{
				parentPath = (attrIndex == 0) ? "." : relativePath.Substring(0, attrIndex - 1);
				if (attrIndex >= relativePath.Length - 1)
					return null;
				attrName = relativePath.Substring(attrIndex + 1);
			}

			var parentNodes = node.XPathSelectElements(parentPath);
			if (attrName == null)
				return new XDocumentFieldValue(field, null, parentNodes.Count().ToString());
			else
				return new XDocumentFieldValue(field, null, parentNodes.Where(n => n.Attribute(attrName) != null).Count().ToString());
		}

		/// <summary>
		/// Получить значение поля 'field' с учетом значения 'context' записи-контекста.
		/// XPath относительно XML-документа для 'context' и 'field' указаны в их самих. 
		/// Также XPath 'field' является относительным по отношению чиму для 'context'
		/// через свойство XmlPath.
		/// </summary>
		/// <param name="context">Запись-контекст.</param>
		/// <param name="field">Требуемое поле для того, чтобы получить значение.</param>
		/// <returns>Запись-поле.</returns>
		public DocumentFieldValue GetContextValue(DocumentFieldValue context, DocumentField field)
		{
			// The cast requires a value built by this adaptor; a null parent, as on counted
			// values, yields null.
			var node = ((XDocumentFieldValue)context).ParentNode;
			if (node == null)
				return null; 

			var relativeXPath = GetRelativeXPath(context.Field.XPath, field.XPath, true);

			var value = TryGetAggregateContextValue(node, field, relativeXPath);
			if (value == null)
			{
				var attrIndex = relativeXPath.IndexOf("/@");
				// GetRelativeXPath never returns an empty string, so indexing the first character
				// is in range.
				if (attrIndex < 0 && relativeXPath[0] == '@')
					attrIndex = 0;

				if (attrIndex >= 0)
				{
					var attr = Utility.GetNodeValue<XAttribute>(node, relativeXPath);
					value = ConvertToFieldDataType(new XDocumentFieldValue(field,
						(attr != null) ? attr.Parent : null,
						(attr != null) ? attr.Value : null));
				}
				else
				{
					var element = Utility.GetNodeValue<XElement>(node, relativeXPath);
					var index = 0;
					// For V_NUMBER the index is one plus the number of nodes selected by
					// field.XPath from the element's parent that precede the element; in other
					// cases it stays 0.
					if (field.DataType == DataType.V_NUMBER && element != null && element.Parent != null)
					{
						relativeXPath = GetRelativeXPath(field.XPath, field.XPath, true);
						index = element.Parent.XPathSelectElements(field.XPath).TakeWhile((e) => e != element).Count() + 1;
					}
					// The element's parent becomes ParentNode, matching what GetFieldValue stores,
					// so further context lookups chain from the same level.
					value = ConvertToFieldDataType(new XDocumentFieldValue(field,
						(element != null) ? element.Parent : null,
						(element != null) ? element.Value.Trim() : null, index));
				}
			}

			return value;
		}
		#endregion

		public static IEnumerable<XElement> GetNodes(XNode xml, string xpath)
		{
			var attrIndex = xpath.IndexOf("@");
			if (attrIndex >= 0)
				xpath = (attrIndex == 0) ? "." : xpath.Substring(0, attrIndex - 1);
			return xml.XPathSelectElements(xpath);
		}
	}
}
