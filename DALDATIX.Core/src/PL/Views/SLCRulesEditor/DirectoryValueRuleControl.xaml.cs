/*
 * A rule control whose constructor only loads the layout defined in its matching XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace DALDATIX.Core.PL.Views.SLCRulesEditor
{
    public partial class DirectoryValueRuleControl : RuleControl
    {
        public DirectoryValueRuleControl()
        {
            this.InitializeComponent();
        }
    }
}
