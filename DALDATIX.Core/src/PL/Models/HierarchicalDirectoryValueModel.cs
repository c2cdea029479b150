/*
 * Wraps a hierarchical directory value for a bindable tree node, raising change notifications for
 * Children, IsSelected and IsExpanded. Convert copies the business value's fields, and when that
 * value reports children it adds one placeholder child whose AnalyticCode is 0. HasChildren counts
 * that placeholder as no real children. ConvertBack copies the fields back and computes
 * HasChildren from the current Children, so a node that still holds only the placeholder converts
 * back with HasChildren false.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DALDATIX.Core.Common.BL.Models;

namespace DALDATIX.Core.PL.Models
{
    public class HierarchicalDirectoryValueModel : INotifyPropertyChanged
    {
        private IEnumerable<HierarchicalDirectoryValueModel> _children;
        private bool _isExpanded;
        private bool _isSelected;

        #region Property

        #region DirectoryValue

        public long AnalyticCode { get; private set; }
        public long AnalyticType { get; private set; }
        public string ExtraCode { get; private set; }

        public string Name { get; private set; }

        public string ShortName { get; private set; }

        #endregion

        #region HierarchicalDirectory

        public long? ParentCode { get; private set; }

        #endregion

        #region Behavior

        public bool HasChildren
        {
            // Only the first child is checked, and AnalyticCode 0 marks the placeholder. For
            // example, after Convert of a value with HasChildren true, Children is the single
            // "..." entry with code 0, so this returns false until Children is replaced.
            get { return Children != null && Children.Count() > 0 && Children.First().AnalyticCode != 0; }
        }

        public IEnumerable<HierarchicalDirectoryValueModel> Children
        {
            get { return _children; }
            set
            {
                // IEnumerable is compared by reference, so assigning the same instance raises no
                // notification, while a new list with equal contents does.
                if (_children == value) return;
                _children = value;
                OnPropertyChanged("Children");
            }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (value == _isSelected) return;
                _isSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }

        public bool IsExpanded
        {
            get { return _isExpanded; }
            set
            {
                if (value == _isExpanded) return;
                _isExpanded = value;
                OnPropertyChanged("IsExpanded");
                // Expanding a node also selects it. Collapsing leaves the selection unchanged.
                if (_isExpanded)
                    IsSelected = true;
            }
        }

        #endregion

        #endregion

        #region Interface implementation

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string name)
        {
            // The handler is copied to a local first, so a subscriber removed between the null
            // check and the call cannot cause a null invocation.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
        #endregion

        #region Function

        public static HierarchicalDirectoryValueModel Convert(HierarchicalDirectoryValue value)
        {
            var model = new HierarchicalDirectoryValueModel
            {
                AnalyticCode = value.AnalyticCode,
                AnalyticType = value.AnalyticType,
                ExtraCode = value.ExtraCode,
                Name = value.Name,
                ShortName = value.ShortName,
                ParentCode = value.ParentCode
            };
            if (value.HasChildren)
            {
                // The placeholder keeps the default AnalyticCode of 0, which is the marker
                // HasChildren looks for.
                model.Children = new List<HierarchicalDirectoryValueModel>
                {
                    new HierarchicalDirectoryValueModel{ Name = "...", ShortName = "..." }
                };
            }
            return model;
        }

        public HierarchicalDirectoryValue ConvertBack()
        {
            var model = new HierarchicalDirectoryValue
            {
                AnalyticCode = AnalyticCode,
                AnalyticType = AnalyticType,
                ExtraCode = ExtraCode,
                HasChildren = HasChildren,
                Name = Name,
                ShortName = ShortName,
                ParentCode = ParentCode
            };
            return model;
        }
        #endregion
    }
}
