/*
 * Helpers over Windows Forms control trees. They find controls by name, tag, path, or text and
 * type, and read a value along a path. They also recolor fonts or backgrounds by type, and show or
 * hide controls according to validation strings in IFormControl entries.
 * GetControlListByTextAndType and GetAllControlsWitnTag fill a list the caller passes in instead
 * of returning one, so the caller creates and owns that list.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using System;
using System.Drawing;

namespace DALDATIX.DataManager.Common.Interfaces.Managers
{
    public interface IFormControlsManager
    {
        void SetVisibleControlsByValidationStrings(List<IFormControl> listFormControl, Control.ControlCollection allControl, object sender);
        void GetControlListByTextAndType(Control.ControlCollection allControl, string parentControl, string valueControl, Type type, List<string> findeControlList);
        void SetColorFontControlsByTextAndType(Control.ControlCollection allControl, string valueControl, Type type, Color colorName);
        string GetControlValueByPath(Control.ControlCollection allControl, string path);
        object GetControlByPath(Control.ControlCollection allControl, string path, int indexRun);
        object GetControl(Control.ControlCollection allControl, string nameControl);
        bool ValidationStringIsRightly(Control.ControlCollection allControl, string validationString);
        void SetColorBackControlsByType(Control.ControlCollection allControl, Type type, Color colorName);
        object GetControlByTag(Control.ControlCollection allControl, string tag);
        void GetAllControlsWitnTag(Control.ControlCollection allControl, List<object> controls);
    }
}
