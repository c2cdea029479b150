/*
 * Walks Windows Forms control trees recursively to find controls by slash-separated name path, by
 * name alone, by exact type and text, or by Tag, and to recolor the matches. For label visibility,
 * SetVisibleControlsByValidationStrings picks the descriptors whose ValidationString mentions the
 * changed control. It resolves each descriptor's label through GetControlByPath and sets the
 * label's Visible from ValidationStringIsRightly. That method substitutes every [path] token with
 * a literal from GetControlValueByPath and passes the finished expression to
 * StringValidationManager. The class has no fields, so every method works only on the collections
 * and lists passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using System.Drawing;
using System.Text.RegularExpressions;
using DALDATIX.DataManager.Helper;

namespace DALDATIX.DataManager.Managers
{
    public class FormControlsManager : IFormControlsManager
    {
        /// <summary>
        /// Установит видимость контрола Label, если не выполняется проверка условия значения контролов заданных в ValidationString 
        /// </summary>
        /// <param name="listFormControl">List контролов для подгонки значения контрола Label</param>
        /// <param name="allControl">Все контролы с котрыми должен быть сопоставлени path контролов из ValidatonString</param>
        /// <param name="sender">Поля обновляемые от которых зависит значение контрола Label</param>
        public void SetVisibleControlsByValidationStrings(List<IFormControl> listFormControl, Control.ControlCollection allControl, object sender)
        {
            // A null descriptor list makes the call do nothing.
            if (listFormControl != null)
            {
                string senderName="";
                List<IFormControl> findersControl = new List<IFormControl>();

                // A sender that is not a Control leaves senderName empty, so no label is updated.
                if (sender is Control)
                {
                    senderName = (sender as Control).Name;
                }

                if (!String.IsNullOrEmpty(senderName))
                {
                    // This is a plain substring test, so a sender named "txtA" also selects a
                    // ValidationString that contains "[grb/txtAmount]".
                    findersControl = listFormControl.FindAll(x => x.ValidationString.Contains(senderName));

                    foreach (var i in findersControl)
                    {
                        // Exceptions thrown by path resolution are not caught here and reach the
                        // caller.
                        object controlSetVisd = GetControlByPath(allControl, i.PathNameControl, 0);
                        // Targets that are not Labels are ignored. Because
                        // ValidationStringIsRightly returns false after any error, a label whose
                        // expression fails is hidden.
                        if ((controlSetVisd != null) && (controlSetVisd is Label))
                        {
                            (controlSetVisd as Label).Visible = ValidationStringIsRightly(allControl, i.ValidationString);
                        }

                    }
                }


            }
        }
        /// <summary>
        /// Получение списка Имен контролов по параметрам 
        /// </summary>
        /// <param name="allControl">Все контролы с котрыми должен быть сопоставлени path контролов из ValidatonString</param>
        /// <param name="parentControlPath">Родительский Путь (если null или пустое значение, то будут найдены все контроли с соответствующими параметрами)</param>
        /// <param name="valueControl">Значение контрола (если null или пустое значение, то будут найдены все контроли с соответствующими параметрами)</param>
        /// <param name="type">Тип контрола</param>
        /// <param name="findeControlList">Список Путей найденных контролов (по параметрам переданным в метод) </param>
        public void GetControlListByTextAndType(Control.ControlCollection allControl, string parentControlPath, string valueControl, Type type, List<string> findeControlList)
        {
            // The list parameter is passed by value, so results only reach the caller through a
            // list it supplies. For null, a local list is filled and then discarded.
            if (findeControlList == null) 
            {
                findeControlList = new List<string>(); 
            }

            foreach (Control i in allControl )
            {
                if (i != null)
                {
                    // Paths match the format GetControlByPath expects: a top-level "grbCondition"
                    // holding "dtpCdPayDate" gives "grbCondition" and "grbCondition/dtpCdPayDate".
                    string CurrControlPath =  i.Name;

                    if (!string.IsNullOrEmpty(parentControlPath))
                    {
                         CurrControlPath = parentControlPath + "/"+ i.Name;
                    }  
                    
                    if (String.IsNullOrEmpty(valueControl))
                    {
                        // GetType() == type is exact, so subclasses of the requested type are not
                        // collected.
                        if (i.GetType() == type)
                        {
                            findeControlList.Add(CurrControlPath);
                        }
                    }
                    else
                    {
                        // Text must equal valueControl exactly, with case taken into account.
                        if ((i.GetType() == type) && (i.Text.Equals(valueControl)))
                        {
                            findeControlList.Add(CurrControlPath);
                        }
                    }

                    // The traversal is depth-first, so a container's path is added before the
                    // paths of its descendants.
                    if (i.HasChildren)
                    {
                        GetControlListByTextAndType(i.Controls, CurrControlPath, valueControl, type, findeControlList);
                    }
                }
            }
        }

        /// <summary>
        /// Recursively sets ForeColor on every control in the tree whose exact type is type and
        /// whose Text equals valueControl. A null valueControl matches nothing, because
        /// string.Equals(null) is false.
        /// </summary>
        public void SetColorFontControlsByTextAndType(Control.ControlCollection allControl, string valueControl, Type type, Color colorName)
        {
            foreach (Control i in allControl)
            {
                if (i != null)
                {
                   
                    if ((i.GetType() == type) && (i.Text.Equals(valueControl)))
                    {
                        i.ForeColor = colorName;
                    }
                    
                    if (i.HasChildren)
                    {
                        SetColorFontControlsByTextAndType(i.Controls, valueControl, type, colorName);
                    }
                }
            }
        }
        /// <summary>
        /// Получить значение контрола по входящему пути
        /// </summary>
        /// <param name="allControl">Все контролы (this.Controls)</param>
        /// <param name="path">Путь контрола (напр: 'grbCondition/dtpCdPayDate')</param>
        /// <returns>значение контрола</returns>
        public string GetControlValueByPath(Control.ControlCollection  allControl, string path)
        {
            // Turns a control's state into a literal for the validation expression.
            object searchedControl = GetControlByPath(allControl, path, 0);
            if (searchedControl != null)
            {
                // TextBox text is wrapped in doubled quotes, so "abc" becomes ""abc"".
                if (searchedControl is TextBox)
                {
                    return "\"\"" + (searchedControl as TextBox).Text + "\"\"";
                }
                else if (searchedControl is ComboBox)
                {

                    // The ComboBox value is left unquoted, and a missing SelectedValue becomes the
                    // bare word null.
                    if ((searchedControl as ComboBox).SelectedValue == null)
                        return "null";
                    else
                        return (searchedControl as ComboBox).SelectedValue.ToString();
                }
                else if (searchedControl is DateTimePicker)
                {
                    // DateTimePicker.Value.ToString() uses the current culture's date format
                    // before it is quoted.
                    return "\"\"" + (searchedControl as DateTimePicker).Value.ToString() + "\"\""; 
                }
            }
            // Other control types, and a null result from path resolution, yield an empty string,
            // so the token simply disappears from the expression.
            return "";
        }
        /// <summary>
        /// Получить контрол по входящему пути
        /// </summary>
        /// <param name="allControl">Все контролы (this.Controls)</param>
        /// <param name="path">Путь контрола (напр: 'grbCondition/dtpCdPayDate')</param>
        /// <returns>объект контрола</returns>
        public object GetControlByPath(Control.ControlCollection allControl, string path, int indexRun)
        {
            if (string.IsNullOrEmpty(path)) { throw new Exception("В методе GetControlByPath(Control.ControlCollection AllControl, String path) не задан параметр path"); }
            if (allControl == null) { throw new Exception("В методе GetControlByPath(Control.ControlCollection AllControl, String path) не задан параметр AllControl"); }

            string firstStep = "";
            string secondStep = "";
            // The path is split at the first slash: "grbCondition/pnl/dtp" gives firstStep
            // "grbCondition" and secondStep "pnl/dtp".
            if (!path.Contains("/"))
            {
                firstStep = path;
            }
            else
            {
                firstStep = path.Substring(0, path.IndexOf("/"));
                secondStep = path.Substring((path.IndexOf("/") + 1), path.Length - firstStep.Length - 1);
                firstStep = firstStep.Replace("/", "");
            }

            Control controlCurrent = null;

            // An exact match on the final segment returns at once. For an intermediate segment,
            // the last control at this level with that name is kept.
            foreach (var control in allControl)
            {
                if (control != null)
                {
                    if (((Control)control).Name.Equals(firstStep) && firstStep.Equals(path))
                    {
                        return (Control)control;
                    }

                    if (((Control)control).Name.Equals(firstStep))
                    {
                        controlCurrent = (Control)control;
                    }
                }
            }

                // A matched intermediate control with children passes the remaining segments down.
                // Because indexRun++ passes the value before incrementing, a call that starts at 0
                // keeps 0 at every depth.
                if (controlCurrent != null)
                {
                    if (((Control)controlCurrent).HasChildren)
                    {
                        return GetControlByPath(((Control)controlCurrent).Controls, secondStep, indexRun++);
                    }

                }
                else if (indexRun == 0)
                {
                    // Fallback when the segment is not at this level: GetControl searches the
                    // whole subtree by name. This lets "dtpCdPayDate" alone find a picker nested
                    // inside group boxes.
                    object controlCurrentSearched = GetControl(allControl, firstStep);
                    if ((controlCurrentSearched != null) && (firstStep.Equals(path)))
                    {
                        return controlCurrentSearched;
                    }

                    if (controlCurrentSearched != null)
                    {
                        if (((Control)controlCurrentSearched).HasChildren)
                        {
                            return GetControlByPath(((Control)controlCurrentSearched).Controls, secondStep, indexRun++);
                        }
                    }
                    else
                    {
                        // A first segment found nowhere below this collection raises an exception,
                        // which ValidationStringIsRightly turns into a message box.
                        throw new Exception("Не удалось найти корневой контрол '" + firstStep + "' во входной коллекции контолов по части пути " + path);
                    }
                }
                else
                {
                    // With a nonzero indexRun, a missing segment throws instead of searching
                    // deeper.
                    throw new Exception("Не удалось найти контрол '" + firstStep + "' во входной коллекции контолов по части пути " + path);
                }
                // This is reached when a matched control has no children while path segments
                // remain.
                return null;
        }

        /// <summary>
        /// Выполнить поиск контрола по имени, реализовано последним для уточнения правильности выполнения поика по пути
        /// </summary>
        /// <param name="allControl">Все контролы (this.Controls)</param>
        /// <param name="nameControl">Имя контрола</param>
        /// <returns>объект контрола</returns>
        public object GetControl(Control.ControlCollection allControl, string nameControl)
        {
            // The search is depth-first and returns the first match in collection order. A parent
            // is tested before its children, and an earlier sibling's subtree before later
            // siblings.
            object controlSearched = null;
            foreach (var control in allControl)
            {
                if (control != null)
                {
                    if (((Control)control).Name.Equals(nameControl))
                    {
                        return control;
                    }
                    else if (((Control)control).HasChildren)
                    {
                        controlSearched = GetControl(((Control)control).Controls, nameControl);
                        if (controlSearched != null) { return controlSearched; }
                    }
                }

            }

            return null;
        }

        public bool ValidationStringIsRightly(Control.ControlCollection allControl, string validationString)
        {
            try
            {
                string validationExpression = validationString;
                List<string> expressionListUiPath = new List<string>();
                // The pattern captures the text after each '[' up to the next ']': in "[cmbType]
                // == 3" the body is "cmbType".
                string pattern = @"\[(?'body'[^\]]*)";
                Regex regex = new Regex(pattern);


                foreach (Match m in regex.Matches(validationString))
                {

                    Group gr = m.Groups["body"];
                    if (gr.Success)
                    {
                        // Each distinct path is kept once, because the Replace below already
                        // substitutes every occurrence.
                        if (expressionListUiPath.FindAll(x=>x.Equals(gr.Value)).Count == 0)
                        {
                            expressionListUiPath.Add(gr.Value);
                        }
                    }
                }

                foreach (var i in expressionListUiPath)
                {
                    // Example: if cmbType has SelectedValue 3, "[cmbType] == 3" becomes "3 == 3"
                    // before evaluation.
                    validationExpression = validationExpression.Replace("[" + i + "]", GetControlValueByPath(allControl, i));
                }

                bool result = StringValidationManager.GetStringValidationResult(validationExpression);

                return result;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            return false;
        }

        /// <summary>
        /// Recursively sets BackColor on enabled controls of exactly the given type. Enabled reads
        /// false when a parent is disabled, so descendants of disabled containers keep their color.
        /// </summary>
        public void SetColorBackControlsByType(Control.ControlCollection allControl, Type type, Color colorName)
        {
            foreach (Control i in allControl)
            {
                if (i != null)
                {

                    if ((i.GetType() == type) && (i.Enabled))
                    {
                        i.BackColor = colorName;
                    }

                    if (i.HasChildren)
                    {
                        SetColorBackControlsByType(i.Controls, type, colorName);
                    }
                }
            }
        }
        /// <summary>
        /// Выполнить поиск контрола по тэгу
        /// </summary>
        /// <param name="allControl">Все дочерние контролы в выбранном контроле (_cell.Controls)</param>
        /// <param name="tag">Тэг</param>
        /// <returns>объект контрола</returns>
        public object GetControlByTag(Control.ControlCollection allControl,string  tag)
        {
            // This is a depth-first first match, like GetControl.
            object controlSearched = null;
            foreach (var control in allControl)
            {
                if (control != null)
                {
                    // object.Equals on the Tag means only a string Tag equal to tag matches; an
                    // int Tag 5 does not match "5".
                    if ((((Control)control).Tag != null) && (((Control)control).Tag.Equals(tag)))
                    {
                        return control;
                    }
                    else if (((Control)control).HasChildren)
                    {
                        controlSearched = GetControlByTag(((Control)control).Controls, tag);
                        if (controlSearched != null) { return controlSearched; }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Получить список контролов содержащих Tag
        /// </summary>
        /// <param name="allControl">Все дочерние контролы в выбранном контроле (_cell.Controls)</param>
        /// <param name="controls">Список найденных контролов</param>
        public void GetAllControlsWitnTag(Control.ControlCollection allControl, List<object> controls)
        {
            // As in GetControlListByTextAndType, a null list is filled locally and lost to the
            // caller.
            if (controls == null) {controls = new List<object>();}
            foreach (var control in allControl)
            {
                if (control != null)
                {
                    // The Tag's ToString() must be non-empty: a Tag of "" is skipped, while a Tag
                    // of 0 is included because it prints "0".
                    if ((((Control)control).Tag != null) && (!string.IsNullOrEmpty(((Control)control).Tag.ToString())))
                    {
                        controls.Add((object)control);
                    }

                    // Descendants are visited whether or not the container itself had a Tag, so a
                    // parent is appended before its tagged children.
                    if (((Control)control).HasChildren)
                    {
                        GetAllControlsWitnTag(((Control)control).Controls, controls);
                    }
                }
            }
        }
    }
}
