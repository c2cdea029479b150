/*
 * Adapts a document view model to the SLC rule-checking interface. Field definitions come from the
 * rule service for the view model's version code, while values and context values come from the
 * view model itself. The nested value type turns typed input into the strings that rules compare,
 * along with one-based positions. The FM1 subclass checks directory values against the view
 * model's code lists, and checks parents through the directory service.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DALDATIX.Core.PL.ViewModels.SLC
{
    using DALDATIX.Core.BL.SLC;

    using DAL.SLC;

    public class ViewModelAdaptor : IDocumentSLCAdaptor
    {
        protected readonly IDocumentViewModel _viewModel;

        private readonly RuleService _ruleService;

        private Dictionary<string, DocumentField> _fields; 

        public ViewModelAdaptor(IDocumentViewModel viewModel, RuleService ruleService)
        {
            _viewModel = viewModel;
            _ruleService = ruleService;
        }

        public DocumentField GetField(string id)
        {
            // The dictionary is built once, from the version code current at the first call.
            // ToDictionary throws on duplicate IDs, and the indexer below throws for an unknown
            // ID.
            _fields = _fields ?? _ruleService.GetFields(_viewModel.VersionCode).ToDictionary(f => f.ID, f => f);

            return _fields[id];
        }

        public List<DocumentFieldValue> GetFieldValue(DocumentField field)
        {
            return _viewModel.GetFieldValue(field);
        }

        public virtual bool CheckDirectoryValue(DocumentFieldValue value)
        {
            throw new NotImplementedException();
        }

        public virtual bool CheckChildDirectoryValue(DocumentFieldValue value, DocumentField parentField)
        {
            throw new NotImplementedException();
        }

        public DocumentFieldValue GetContextValue(DocumentFieldValue context, DocumentField field)
        {
            return _viewModel.GetContextValue(context, field);
        }

        public class ViewModelValue : DocumentFieldValue
        {
            /// <summary>
            /// The base receives a one-based position, so the default index -1 becomes 0 and index
            /// 2 becomes 3; a SecondIndex of -1 means there is no second index.
            /// </summary>
            public ViewModelValue(DocumentField field, string value, int firstIndex = -1)
                : base(field, firstIndex + 1)
            {
                FirstIndex = firstIndex;
                SecondIndex = -1;

                Value = value;
            }

            public ViewModelValue(DocumentField field, bool? value, int firstIndex = -1)
                : base(field, firstIndex + 1)
            {
                FirstIndex = firstIndex;
                SecondIndex = -1;

                Value = value.HasValue ? value.Value ? "true" : "false" : null;
            }

            public ViewModelValue(DocumentField field, long? value, int firstIndex = -1)
                : base(field, firstIndex + 1)
            {
                FirstIndex = firstIndex;
                SecondIndex = -1;

                // Zero is treated like null, so neither one yields the text 0.
                Value = (value == null || value == 0) ? null : value.Value.ToString();
            }

            public ViewModelValue(DocumentField field, DateTime? date, int firstIndex = -1)
                : base(field, firstIndex + 1)
            {
                FirstIndex = firstIndex;
                SecondIndex = -1;

                // Dates are written as a two-digit day, a two-digit month and a four-digit year,
                // separated by dots.
                Value = date == null ? null : date.Value.ToString("dd.MM.yyyy");
            }

            /// <summary>
            /// The position follows the inner index: when secondIndex is -1 it is firstIndex plus
            /// one, otherwise secondIndex plus one, so (1, 4) gives 5.
            /// </summary>
            public ViewModelValue(DocumentField field, string value, int firstIndex, int secondIndex)
                : base(field, secondIndex == -1 ? firstIndex + 1 : secondIndex + 1)
            {
                FirstIndex = firstIndex;
                SecondIndex = secondIndex;

                Value = value;
            }

            public int FirstIndex { get; private set; }
            public int SecondIndex { get; private set; }
        }
    }

    internal class FM1ViewModelAdaptor : ViewModelAdaptor
    {
        private readonly Common.DAL.IDirectoryService _directoryService;

        public FM1ViewModelAdaptor(Common.DAL.IDirectoryService directoryService, FM1EditViewModel viewModel, RuleService ruleService)
            : base(viewModel, ruleService)
        {
            _directoryService = directoryService;
        }

        /// <summary>
        /// Reads the analytic type of the field's directory from the FM1 revision; KATO_CITY fields
        /// also take the next type, n plus one.
        /// </summary>
        private long[] GetAT(DocumentFieldValue value)
        {
            var analyticType = ((FM1EditViewModel)_viewModel).Fm1Revision.GetDirectory(value.Field.DataCode.Value).AnalyticType;

            if (value.Field.DataType == DataType.KATO_CITY)
            {
                return new[] { analyticType, analyticType + 1 };
            }

            return new[] { analyticType };
        }

        public override bool CheckDirectoryValue(DocumentFieldValue value)
        {
            if (String.IsNullOrEmpty(value.Value))
            {
                return false;
            }

            var analyticTypes = GetAT(value);

            if (analyticTypes == null)
            {
                return false;
            }

            long val;
            // The check passes only when the text parses as a long that equals the analytic code
            // of some entry in the view model's codes for this field.
            return long.TryParse(value.Value, out val) && ((FM1EditViewModel)_viewModel).Codes[value.Field.ID].Any(v => v.AnalyticCode == val);
        }

        public override bool CheckChildDirectoryValue(DocumentFieldValue value, DocumentField parentField)
        {
            // Looks up the parent of this field's directory for FM1 and the current version; the
            // result is true only when the parent's data code matches the parent field's, and
            // false when there is no parent.
            var parentDirectory = _directoryService.GetParentDirectory(value.Field.DataCode.Value, Common.BL.Models.MessageType.FM1, _viewModel.VersionCode);

            if (parentDirectory != null)
            {
                return parentDirectory.DataCode == parentField.DataCode;
            }

            return false;
        }
    }
}
