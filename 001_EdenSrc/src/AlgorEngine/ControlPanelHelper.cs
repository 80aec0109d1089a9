/*
 * Gives algorithm scripts static calls that read and write the values of a MyControlPanel and
 * change its grid columns, bound edit controls, toolstrip items, tab pages and picture box. Most
 * calls come in pairs: one takes the panel itself, and the other takes an owner and a panel name.
 * That second form climbs with DalvofenBuilder.FindTopControl to the enclosing MyTabPageAdv or
 * MyForm, then finds the panel by name with FindBottomControl, and does nothing or shows a message
 * when the panel is absent. Cell values pass through the panel's ControlPanelController, while
 * edit controls are reached through BindedControls by mapping name, their first child holding the
 * text. The static ParameterA dictionary stores a column's first ReadOnly or Enabled value when
 * ReadOnlyColumnPanel or EnableColumnPanel change it, so that RestoreParameterA can put those
 * values back. serialPort lives only inside one ReadWeight call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.AlgorRuntime;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Controls.Edit;
using Eden.Src.Gui.Controls.ToolStrip;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Gui.Dict;
using Eden.Src.Gui.Folder;
using Eden.Src.Sql;
using Eden.Src.Utils.Controller;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.XlsIO;

namespace Eden.Src.AlgorEngine
{
    /// <summary>
    /// Holds no instance state; its only fields, serialPort and ParameterA, are static and so
    /// shared by every panel and form in the process.
    /// </summary>
    public static class ControlPanelHelper
    {
        /// <summary>
        /// Set only inside ReadWeight, which opens a new port on each call and closes, disposes and
        /// nulls it in its finally block, so outside a call it is null.
        /// </summary>
        private static SerialPort serialPort;

        /// <summary>
        /// Looks only at MyTabControlAdv controls placed directly in Panel2 and only at the first
        /// page whose trimmed Text equals tabName; tabName itself is not trimmed, so " Page1 "
        /// never matches a page whose text is "Page1".
        /// </summary>
        public static void EnterTabPage(MyControlPanel controlPanel, string tabName)
        {
            foreach (var ctrl in controlPanel.Panel2.Controls)
            {
                var myTab = ctrl as MyTabControlAdv;
                if (myTab != null)
                {
                    foreach (MyTabPageAdv myTabPage in myTab.TabPages)
                    {
                        if (myTabPage.Text.Trim() == tabName)
                        {
                            var old = myTab.SelectedTab;
                            // Selecting the page and at once selecting the old one again makes the
                            // page pass through selection, so whatever a selection change sets off
                            // runs for it, while the tab shown afterwards is the same one as
                            // before.
                            myTab.SelectedTab = myTabPage;
                            myTab.SelectedTab = old;
                            // Only the first match is handled; later tab controls are not
                            // searched.
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns one value per name, in the order given. Each value is the controller's current
        /// cell value, converted from edit text when needed, and a row's empty number is turned
        /// into null by EmptyNumberAsNone.
        /// </summary>
        public static object[] ReadField(Eden.Src.Gui.Controls.MyControlPanel controlPanel, params string[] fieldValues)
        {
            var controller = controlPanel.ControlPanelController;
            return fieldValues.Select(x =>
            {
                object o = controller.GetCellValue(x);
                // A name that is not a column gets no type, so its value is neither converted nor
                // turned into null.
                Type t = controller.HasColumn(x) ? controller.GetColumnType(x) : null;
                // A cell being edited gives its text: it is read as its column's type, as the others are.
                if (o is string s && t != null && t != typeof(string) && typeof(IConvertible).IsAssignableFrom(t))
                    o = s.Length == 0 ? DBNull.Value : Convert.ChangeType(s, t);
                // For an int column being edited with text "12", o becomes 12; with text "" it
                // becomes DBNull and then null when the panel has rows. Convert.ChangeType reads
                // the text with the current culture, and text it cannot read throws out of
                // ReadField.
                return EmptyNumberAsNone(controller, t, o);
            }).ToArray();
        }

        // A row's empty number reads as none, which a script compares with a number (KR01DEK's WAL[1] == 0)
        // or with the cell's other value (KR04RAP_id_sl_sd's old and new symbol).
        private static object EmptyNumberAsNone(ControlPanelController controller, Type t, object o)
        {
            // Only short, int, long and decimal columns are affected, and only while the
            // controller holds at least one row; double, string and bool columns keep DBNull, and
            // with zero rows DBNull is returned as it is.
            return o is DBNull && controller.Count > 0 && (t == typeof(short) || t == typeof(int) || t == typeof(long) || t == typeof(decimal)) ? null : o;
        }

        /// <summary>
        /// Same shape as ReadField (a row's empty number is null there too), but it returns the value that GetPreviousValue reports for each
        /// mapping name instead of the current cell value.
        /// </summary>
        public static object[] ReadFieldOld(Eden.Src.Gui.Controls.MyControlPanel controlPanel, params string[] fieldValues)
        {
            var controller = controlPanel.ControlPanelController;
            // A name that is not a column gets a null type, so its previous value passes through
            // unchanged.
            return fieldValues.Select(x => EmptyNumberAsNone(controller, controller.HasColumn(x) ? controller.GetColumnType(x) : null, controller.GetPreviousValue(x))).ToArray();
        }

        public static string[] ReadFieldToString(Eden.Src.Gui.Controls.MyControlPanel controlPanel, params string[] fieldValues)
        {
            // Unlike ReadField, no type conversion or empty-number rule is applied here: a DBNull
            // cell gives an empty string, because DBNull.ToString returns one.
            return fieldValues.Select(x => controlPanel.ControlPanelController.GetCellValue(x).ToString()).ToArray();
        }

        /// <summary>
        /// Builds on ReadField and then replaces a missing value with its column type's zero value,
        /// so a script can compute with the result without checking for null.
        /// </summary>
        public static object[] ReadField2(Eden.Src.Gui.Controls.MyControlPanel controlPanel, params string[] fieldValues)
        {
            return fieldValues.Select(x =>
            {
                // A cell being edited gives its text as ReadField reads it, as its column's type (SR01POZ_ilosc's TGr[0] == 0m).
                object o = ReadField(controlPanel, x)[0];

                // Any real value, including an edit text that ReadField has converted, is returned
                // unchanged; only null and DBNull go on to the defaults below.
                if (o != null && o != DBNull.Value)
                    return o;

                // A name that is not a column stays null.
                if (!controlPanel.ControlPanelController.HasColumn(x))
                    return null;

                // Example: an empty int cell on a panel with rows comes back from ReadField as
                // null and leaves here as 0; an empty string column gives "" and an empty bool
                // column gives false.
                Type t = controlPanel.ControlPanelController.GetColumnType(x);

                if (t == typeof(string))
                    return string.Empty;
                if (t == typeof(short))
                    return (short)0;
                if (t == typeof(int))
                    return 0;
                if (t == typeof(long))
                    return 0L;
                if (t == typeof(decimal))
                    return 0M;
                if (t == typeof(double))
                    return 0.0;
                if (t == typeof(bool))
                    return false;

                // Column types not listed above, such as DateTime, keep DBNull.
                return DBNull.Value;
            }).Cast<object>().ToArray();
        }

        /// <summary>
        /// The first argument is the panel name and the rest are field names. The panel is looked
        /// for in the form's currently selected tab, not in the caller's own tab page.
        /// </summary>
        public static object[] ReadFieldPanel(Eden.Src.Gui.Controls.MyControlPanel controlPanel, params string[] panelNameAndFieldValues)
        {
            MyControlPanel cp = DalvofenBuilder.FindBottomControl(controlPanel.MyForm.TabControl.SelectedTab, panelNameAndFieldValues[0]) as MyControlPanel;
            if (cp == null)
                return Enumerable.Repeat(string.Empty, (panelNameAndFieldValues.Length - 1)).Cast<object>().ToArray();

            return ReadField(cp, panelNameAndFieldValues.Skip(1).ToArray());
        }

        /// <summary>
        /// Tries three targets in order: first the grid column of that name, then the bound edit
        /// control of that name, and last a MyToolStripTextBox named with the panel prefix.
        /// </summary>
        public static void PanelSetCurrentCell(MyControlPanel controlPanel, string mappingName)
        {
            if (controlPanel != null && controlPanel.Grid != null)
            {
                int col = controlPanel.Grid.Binder.NameToColIndex(mappingName);
                // Only positive column indexes move the current cell; index 0 in a Syncfusion grid
                // is the header column.
                if (col > 0)
                {
                    // The current row is kept and only the column changes.
                    controlPanel.Grid.CurrentCell.MoveTo(controlPanel.Grid.CurrentCell.RowIndex, col);
                    // The grid's own editor gets focus only while the panel is in edit mode and
                    // the renderer has a control. Otherwise the search goes on to the bound
                    // controls below, even though the grid cell has already moved.
                    if (controlPanel.ControlPanelController.IsEdit
                        && controlPanel.Grid.CurrentCell.Renderer != null
                        && controlPanel.Grid.CurrentCell.Renderer.Control != null)
                    {
                        controlPanel.Grid.CurrentCell.Renderer.Control.Focus();
                        return;
                    }
                }
            }

            if (controlPanel.BindedControls != null && controlPanel.BindedControls.ContainsKey(mappingName))
            {
                Control control = (Control)controlPanel.BindedControls[mappingName];
                // The first child of the bound control is the input control and is the one
                // focused; DoEvents lets the focus change be processed before going on.
                control.Controls[0].Focus();
                Application.DoEvents();
                // Only for the panel named "PRO12" is an Escape key press sent after focusing.
                if (controlPanel.Name == "PRO12")
                {
                    SendKeys.Send("{Escape}");
                }
            }
            else
            {
                // Runs only when the name is not a bound control.
                foreach (MyToolStrip tool in controlPanel.ToolStrips)
                {
                    for (int i = 0; i < tool.Items.Count; i++)
                    {
                        // Toolstrip items carry the panel name as a prefix: for panel "P1" and
                        // mapping "kod" the item must be named "P1_kod", and it must also be a
                        // text box.
                        if (tool.Items[i].Name == controlPanel.Name + "_" + mappingName && tool.Items[i] is MyToolStripTextBox)
                        {
                            (tool.Items[i] as MyToolStripTextBox).TextBox.Focus();
                            Application.DoEvents();
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds the panel by name within the owner's tab page and does nothing when it is absent.
        /// </summary>
        public static void PanelSetCurrentCell(object owner, string panelName, string mappingName)
        {
            Control top = DalvofenBuilder.FindTopControl(owner, typeof(MyTabPageAdv));
            MyControlPanel panel = DalvofenBuilder.FindBottomControl(top, panelName) as MyControlPanel;
            if (panel != null)
            {
                ControlPanelHelper.PanelSetCurrentCell(panel, mappingName);
            }
        }

        /// <summary>
        /// Gives the same result as IsNew.
        /// </summary>
        public static bool IsNewRecord(Eden.Src.Gui.Controls.MyControlPanel controlPanel)
        {
            return controlPanel.ControlPanelController.IsNew;
        }

        public static void SaveField(Eden.Src.Gui.Controls.MyControlPanel controlPanel, string fieldName, object value)
        {
            // A null value is stored as DBNull.Value, so the controller never receives null for an
            // empty field.
            var v = value ?? DBNull.Value;
            controlPanel.ControlPanelController.SetCellValue(fieldName, v);
        }

        public static void SaveField(Eden.Src.Gui.Controls.MyControlPanel controlPanel, params object[] fieldsAndValues)
        {
            // Arguments come in name, value pairs: ("a", 1, "b", null) calls SaveField for "a"
            // with 1 and for "b" with DBNull. An odd count makes fieldsAndValues[i + 1] throw
            // IndexOutOfRangeException on the last name.
            for (int i = 0; i < fieldsAndValues.Length; i += 2)
            {
                // The dynamic casts let the run-time types of the arguments choose the overload,
                // so a string name binds to the three-argument SaveField above.
                SaveField(controlPanel, (dynamic)fieldsAndValues[i], (dynamic)fieldsAndValues[i + 1]);
            }
        }

        public static bool IsPanelLocked(Eden.Src.Gui.Controls.MyControlPanel controlPanel)
        {
            // Returns the lock controller's Blokada flag for the whole panel, while IsRowLocked
            // answers for the current row.
            return controlPanel.ControlPanelController.ControlPanelLockController.Blokada;
        }

        /// <summary>
        /// Does nothing when the named panel is not in the owner's tab page.
        /// </summary>
        public static void EnabledButton(object owner, string controlPanelName, string name, bool enabled)
        {
            Control top = DalvofenBuilder.FindTopControl(owner, typeof(MyTabPageAdv));
            Control c = DalvofenBuilder.FindBottomControl(top, controlPanelName);
            if (c is MyControlPanel) EnabledButton(c as MyControlPanel, name, enabled);
        }

        /// <summary>
        /// Changes every matching item rather than only the first. It covers top-level toolstrip
        /// items, items one level down inside a MyToolStripDropButton, and MyButton controls placed
        /// directly on the panel's picture box. Names are compared whole, without the panel prefix
        /// that PanelSetCurrentCell uses.
        /// </summary>
        public static void EnabledButton(MyControlPanel controlPanel, string name, bool enabled)
        {
            if (controlPanel == null) return;
            foreach (MyToolStrip tool in controlPanel.ToolStrips)
            {
                for (int i = 0; i < tool.Items.Count; i++)
                {
                    if (tool.Items[i].Name == name)
                    {
                        tool.Items[i].Enabled = enabled;
                    }
                    if (tool.Items[i] is MyToolStripDropButton)
                    {
                        for (int x = 0; x < (tool.Items[i] as MyToolStripDropButton).DropDown.Items.Count; x++)
                        {
                            if ((tool.Items[i] as MyToolStripDropButton).DropDown.Items[x].Name == name)
                                (tool.Items[i] as MyToolStripDropButton).DropDown.Items[x].Enabled = enabled;
                        }
                    }
                }
            }

            // Jezeli jest picturebox to tez w nim szukae
            if (controlPanel.PictureBox != null)
            {
                // Only direct children of the picture box are checked, not controls nested deeper.
                for (int i = 0; i < controlPanel.PictureBox.Controls.Count; i++)
                {
                    var control = controlPanel.PictureBox.Controls[i];
                    if (control is MyButton)
                    {
                        if (((MyButton)control).Name == name) ((MyButton)control).Enabled = enabled;
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing when the named panel is not in the owner's tab page.
        /// </summary>
        public static void HideButton(object owner, string controlPanelName, string name, bool hide)
        {
            Control top = DalvofenBuilder.FindTopControl(owner, typeof(MyTabPageAdv));
            Control c = DalvofenBuilder.FindBottomControl(top, controlPanelName);
            if (c is MyControlPanel) HideButton(c as MyControlPanel, name, hide);
        }

        /// <summary>
        /// Searches the same places as EnabledButton and sets Visible to the opposite of hide on
        /// every match.
        /// </summary>
        public static void HideButton(MyControlPanel controlPanel, string name, bool hide)
        {
            if (controlPanel == null) return;
            foreach (MyToolStrip tool in controlPanel.ToolStrips)
            {
                for (int i = 0; i < tool.Items.Count; i++)
                {
                    if (tool.Items[i].Name == name)
                    {
                        tool.Items[i].Visible = hide == false;
                    }
                    if (tool.Items[i] is MyToolStripDropButton)
                    {
                        for (int x = 0; x < (tool.Items[i] as MyToolStripDropButton).DropDown.Items.Count; x++)
                        {
                            if ((tool.Items[i] as MyToolStripDropButton).DropDown.Items[x].Name == name)
                                (tool.Items[i] as MyToolStripDropButton).DropDown.Items[x].Visible = hide == false;
                        }
                    }
                }
            }

            // Jezeli jest picturebox to tez w nim szukae
            if (controlPanel.PictureBox != null)
            {
                for (int i = 0; i < controlPanel.PictureBox.Controls.Count; i++)
                {
                    var control = controlPanel.PictureBox.Controls[i];
                    if (control is MyButton)
                    {
                        if (((MyButton)control).Name == name) ((MyButton)control).Visible = hide == false;
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the whole grid of the named panel in the owner's tab page; a missing panel is
        /// ignored.
        /// </summary>
        public static void GridRefresh(object owner, string gridName)
        {
            Control top = DalvofenBuilder.FindTopControl(owner, typeof(MyTabPageAdv));
            MyControlPanel p = DalvofenBuilder.FindBottomControl(top, gridName) as MyControlPanel;
            if (p != null)
            {
                p.ControlPanelController.ReloadData(true, true, false);
            }
        }

        /// <summary>
        /// Refreshes a single record by id instead of reloading the whole panel.
        /// </summary>
        public static void GridRefresh(object owner, string gridName, long id)
        {
            Control top = DalvofenBuilder.FindTopControl(owner, typeof(MyTabPageAdv));
            MyControlPanel controlPanel = DalvofenBuilder.FindBottomControl(top, gridName) as MyControlPanel;
            controlPanel?.ControlPanelController.RefreshRecord(new[] { id });
        }

        /// <summary>
        /// ids is a comma list such as "4,7,9", which becomes the array [4, 7, 9]. long.Parse
        /// accepts spaces around a number, but an empty piece, as in "4,7,", throws
        /// FormatException.
        /// </summary>
        public static void GridRefresh(object owner, string gridName, string ids)
        {
            Control top = DalvofenBuilder.FindTopControl(owner, typeof(MyTabPageAdv));
            MyControlPanel controlPanel = DalvofenBuilder.FindBottomControl(top, gridName) as MyControlPanel;
            controlPanel?.ControlPanelController.RefreshRecord(ids.Split(',').Select(long.Parse).ToArray());
        }

        /// <summary>
        /// Refreshes the dynamic counters; a null panel only shows an error message.
        /// </summary>
        public static void RefreshCounters(Eden.Src.Gui.Controls.MyControlPanel controlPanel)
        {
            if (controlPanel != null)
            {
                controlPanel.ControlPanelController.ControlPanelCountersController.RefreshDynamicCounters();
            }
            else
            {
                Messages.ShowError("RefreshCounters nie znalazl grida", "Komunikat", true);
            }
        }

        /// <summary>
        /// Unlike the overload above, a panel that is not found is ignored without a message.
        /// </summary>
        public static void RefreshCounters(object owner, string gridName)
        {
            Control top = DalvofenBuilder.FindTopControl(owner, typeof(MyTabPageAdv));
            Control c = DalvofenBuilder.FindBottomControl(top, gridName);
            if (c is MyControlPanel)
            {
                (c as MyControlPanel).ControlPanelController.ControlPanelCountersController.RefreshDynamicCounters();
            }
        }

        /// <summary>
        /// menuContext is passed on to SetHideColumn; HideColumnPanel passes false for each column
        /// and then rebuilds the grid's column menu once.
        /// </summary>
        public static void HideColumn(Eden.Src.Gui.Controls.MyControlPanel controlPanel, string mappingName, bool hide, bool menuContext = true)
        {
            controlPanel.SetHideColumn(mappingName, hide, menuContext);
        }

        public static void HideColumn(object owner, string panelName, string mappingName, bool hide)
        {
            Control top = DalvofenBuilder.FindTopControl(owner, typeof(MyTabPageAdv));
            MyControlPanel controlPanel = DalvofenBuilder.FindBottomControl(top, panelName) as MyControlPanel;
            // Always passes true for menuContext, the same as the default of the panel overload.
            if (controlPanel != null) controlPanel.SetHideColumn(mappingName, hide, true);
        }

        /// <summary>
        /// Returns an empty string for an unlocked row and otherwise the text that GetRowLocker
        /// gives.
        /// </summary>
        public static string IsRowLocked(Eden.Src.Gui.Controls.MyControlPanel controlPanel)
        {
            if (controlPanel.ControlPanelController.ControlPanelLockController.IsRowLocked() == false)
                return string.Empty;

            return controlPanel.ControlPanelController.ControlPanelLockController.GetRowLocker();
        }

        public static string GridSelRow(Eden.Src.Gui.Controls.MyControlPanel controlPanel)
        {
            if (controlPanel != null)
            {
                // GridSelectedRows is returned trimmed; SumColumnsSelectedRows reads the same
                // value as its id list.
                return controlPanel.GridSelectedRows.Trim();
            }
            else
            {
                Messages.ShowError("GridSelRow nie znalazl grida", "Komunikat", true);
            }

            return string.Empty;
        }

        /// <summary>
        /// When the owner is itself the named panel it is used directly, which also covers a panel
        /// outside any tab page; otherwise the panel is searched in the owner's tab page.
        /// </summary>
        public static string GridSelRow(object owner, string panelName)
        {
            if (owner is MyControlPanel && ((MyControlPanel)owner).Name == panelName)
            {
                return GridSelRow((MyControlPanel)owner);
            }
            Control c = DalvofenBuilder.FindBottomControl(DalvofenBuilder.FindTopControl(owner, typeof(MyTabPageAdv)), panelName);
            if (c is MyControlPanel)
            {
                return GridSelRow(c as MyControlPanel);
            }
            Messages.ShowError("GridSelRow nie znalazl panela " + panelName, "Komunikat", true);
            return string.Empty;
        }

        /// <summary>
        /// The error message is shown both when the panel is missing and when it has no grid, and
        /// an empty string is returned in both cases.
        /// </summary>
        public static string GridSelRowField(object owner, string panelName, string fieldName)
        {
            Control top = DalvofenBuilder.FindTopControl(owner, typeof(MyTabPageAdv));
            MyControlPanel p = DalvofenBuilder.FindBottomControl(top, panelName) as MyControlPanel;
            if (p != null)
            {
                if (p.Grid != null)
                    return p.Grid.GridSelRowField(fieldName);
            }

            Messages.ShowError("GridSelRowField nie znalazl panela " + panelName, "Komunikat", true);
            return string.Empty;
        }

        /// <summary>
        /// Reads the text of the first child of the bound control; for a name that is not bound, an
        /// error is shown and an empty string is returned.
        /// </summary>
        public static string GetValue(Eden.Src.Gui.Controls.MyControlPanel controlPanel, string objectName)
        {
            if (controlPanel.BindedControls.ContainsKey(objectName))
            {
                Control control = (Control)controlPanel.BindedControls[objectName];
                return control.Controls[0].Text;
            }
            else
            {
                Messages.ShowError("Nie znalazlem obiektu o nazwie: " + objectName, "ObjectVisible", true);
            }

            return string.Empty;
        }

        /// <summary>
        /// Does nothing when the named panel is not in the owner's tab page.
        /// </summary>
        public static void SetValue(object owner, string panelName, string objectName, string text)
        {
            Control top = DalvofenBuilder.FindTopControl(owner, typeof(MyTabPageAdv));
            Control c = DalvofenBuilder.FindBottomControl(top, panelName);
            if (c is MyControlPanel) SetValue(c as MyControlPanel, objectName, text);
        }

        /// <summary>
        /// Sets the text of a bound edit control, or else of a toolstrip item named with the panel
        /// prefix; an unknown name shows an error.
        /// </summary>
        public static void SetValue(Eden.Src.Gui.Controls.MyControlPanel controlPanel, string objectName, string text)
        {
            if (controlPanel.BindedControls != null && controlPanel.BindedControls.ContainsKey(objectName))
            {
                Control control = (Control)controlPanel.BindedControls[objectName];
                // The text is set first for every bound control, and the checkbox and decimal
                // handling below then adjust it.
                control.Controls[0].Text = text;
                if (control is MyTextBox)
                {
                    MyTextBox ctrl = control as MyTextBox;
                    if (ctrl.Controls[0] is MyCheckBox)
                    {
                        MyCheckBox cb = ctrl.Controls[0] as MyCheckBox;
                        // Only these three exact texts change the check state; any other text
                        // leaves it as it was.
                        switch (text)
                        {
                            case "Tak":
                                cb.CheckState = CheckState.Checked;
                                break;
                            case "Nie":
                                cb.CheckState = CheckState.Unchecked;
                                break;
                            case "???":
                                cb.CheckState = CheckState.Indeterminate;
                                break;
                        }
                    }

                    // Zdzierz z numeric textboxa dodatkowe miejsca po przecinku !
                    if (ctrl.Controls[0] is MyNCTextBox && ctrl.ColumnParams.Scale > 0 && text.IndexOf(".") >= 0)
                    {
                        // Example: text "12.3456" with Scale 2 has '.' at index 2 and length 7, so
                        // inputScale is 7 - 2 - 1 = 4. As 2 < 4, the text becomes its first 7 - 4
                        // + 2 = 5 characters, "12.34". Extra digits are cut rather than rounded,
                        // and only '.' is recognised as the separator.
                        int inputScale = text.Length - text.IndexOf(".") - 1;

                        if (ctrl.ColumnParams.Scale < inputScale)
                        {
                            control.Controls[0].Text = text.Substring(0, (text.Length - inputScale) + ctrl.ColumnParams.Scale);
                        }
                    }
                }
            }
            else
            {
                ToolStripItem item = null;

                // The break only leaves the loop over one strip's items, so when several strips
                // hold a matching item, the one in the last strip is the one changed.
                foreach (MyToolStrip tool in controlPanel.ToolStrips)
                {
                    for (int i = 0; i < tool.Items.Count; i++)
                    {
                        // Items are named panel name, underscore, object name, the same as in
                        // PanelSetCurrentCell.
                        if (tool.Items[i].Name == controlPanel.Name + "_" + objectName)
                        {
                            item = tool.Items[i];
                            break;
                        }
                    }
                }

                if (item != null)
                {
                    item.Text = text;
                }
                else
                    Messages.ShowError("Nie znalazlem obiektu o nazwie: " + objectName, "ObjectVisible", true);
            }
        }

        /// <summary>
        /// Searches Panel2 for a MyTextBox of that name and sets its inner text directly, without
        /// SetValue's checkbox and decimal handling; a missing field is ignored.
        /// </summary>
        public static void WriteEdit(Eden.Src.Gui.Controls.MyControlPanel controlPanel, string field, string value)
        {
            MyTextBox tb = DalvofenBuilder.FindBottomControl(controlPanel.Panel2, field) as MyTextBox;
            if (tb != null)
            {
                tb.Controls[0].Text = value;
            }
        }

        /// <summary>
        /// Gives the field focus before changing IsEdit. For the field named "haslo", the inner
        /// control is treated as a TextBox and shows password characters.
        /// </summary>
        public static void EditIsEdit(Eden.Src.Gui.Controls.MyControlPanel controlPanel, string field, bool isEdit)
        {
            MyTextBox tb = DalvofenBuilder.FindBottomControl(controlPanel.Panel2, field) as MyTextBox;
            if (tb != null)
            {
                tb.Controls[0].Focus();
                tb.IsEdit = isEdit;
                if (field == "haslo") (tb.Controls[0] as TextBox).UseSystemPasswordChar = true;
            }
        }

        /// <summary>
        /// Applies isEdit to every MyTextBox placed directly on the picture box, then lets each one
        /// pick its background according to whether its inner control currently has focus.
        /// </summary>
        public static void Edytuj(Eden.Src.Gui.Controls.MyControlPanel controlPanel, bool isEdit)
        {
            if (controlPanel.PictureBox != null)
            {
                foreach (Control cnt in controlPanel.PictureBox.Controls)
                {
                    if (cnt is MyTextBox)
                    {
                        (cnt as MyTextBox).IsEdit = isEdit;
                        (cnt as MyTextBox).SetBackColor((cnt as MyTextBox).Controls[0].Focused);
                    }
                }
            }
        }

        /// <summary>
        /// Passes an empty string to CloseSpec; a null panel is ignored.
        /// </summary>
        public static void CloseSpec(Eden.Src.Gui.Controls.MyControlPanel controlPanel)
        {
            if (controlPanel != null)
            {
                EdenControlsEventMethods.CloseSpec(controlPanel, string.Empty);
            }
        }

        /// <summary>
        /// Works on the panel's own PictureBox, so EnsurePanel2PictureBox has to run first for that
        /// PictureBox to exist. Adding it to Panel1 moves it out of its former parent, and Panel2
        /// is then hidden so only the zoomed picture shows.
        /// </summary>
        public static void PicturePanel1(Eden.Src.Gui.Controls.MyControlPanel controlPanel, Eden.Src.Gui.Controls.MyPictureBox pictureBox)
        {
            controlPanel.EnsurePanel2PictureBox();
            controlPanel.Panel1.Controls.Add(controlPanel.PictureBox);
            controlPanel.PictureBox.BringToFront();
            controlPanel.Panel2.Visible = false;
            controlPanel.PictureBox.SizeMode = PictureBoxSizeMode.Zoom;
        }

        /// <summary>
        /// // Aktywowanie i deaktywowanie kolumny
        /// </summary>
        /// <param name="controlPanel"></param>
        /// <param name="mappingName"></param>
        /// <param name="enable"></param>
        public static void EnableColumn(Eden.Src.Gui.Controls.MyControlPanel controlPanel, string mappingName, bool enable)
        {
            controlPanel.Grid.GetColStyleInfo(mappingName).Enabled = enable;
            controlPanel.Grid.Refresh();
        }

        /// <summary>
        /// Wprowadzanie wartosci do pola edycyjnego !!!!
        /// </summary>
        /// <param name="controlPanel"></param>
        /// <param name="p"></param>
        /// <param name="value"></param>
        public static void SetToolStripValue(Eden.Src.Gui.Controls.MyControlPanel controlPanel, string p, object value)
        {
            if (controlPanel.ToolStrips == null) return;
            foreach (MyToolStrip tool in controlPanel.ToolStrips)
            {
                foreach (ToolStripItem item in tool.Items)
                {
                    if (item.Name != p) continue;

                    if (item is IValueable)
                        (item as IValueable).Value = value;
                    else if (item is ToolStripControlHost && (item as ToolStripControlHost).Control is DateTimePicker)
                    {
                        DateTime d;
                        // value.ToString() throws when value is null and the matching item is a
                        // date host. The date is given to the picker as a date: Mono's picker reads a
                        // text only in its own short pattern.
                        if (DateTime.TryParse(value.ToString(), out d)) ((item as ToolStripControlHost).Control as DateTimePicker).Value = d;
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing when the named panel is not in the owner's tab page.
        /// </summary>
        public static void SetToolStripValue(object owner, string panelName, string p, object value)
        {
            Control top = DalvofenBuilder.FindTopControl(owner, typeof(MyTabPageAdv));
            Control c = DalvofenBuilder.FindBottomControl(top, panelName);
            if (c is MyControlPanel) SetToolStripValue(c as MyControlPanel, p, value);
        }

        /// <summary>
        /// Sets the size, lets NewSizePanel lay out the panel for it, and then runs DoEvents so
        /// pending messages such as repaints are handled before the script continues.
        /// </summary>
        public static void SetPanelSize(Eden.Src.Gui.Controls.MyControlPanel controlPanel, int x, int y)
        {
            if (controlPanel != null)
            {
                controlPanel.Size = new Size(x, y);
                controlPanel.NewSizePanel();
                Application.DoEvents();
            }
            else
            {
                Messages.ShowError("SetPanelSize --> Brak panelu", "Komunikat", true);
            }
        }

        public static void HideTabs(Eden.Src.Gui.Controls.MyControlPanel controlPanel, string tabsName, bool hide)
        {
            controlPanel.SetHideTabs(tabsName, hide);
        }

        /// <summary>
        /// Opens or reuses a report window on the form and runs the named report in its printer.
        /// The owner must be a MyForm or a MyControlPanel; any other owner, or null, does nothing.
        /// </summary>
        public static void RapOwner(object owner, string raportName)
        {
            MyControl control;

            if (owner == null) return;

            MyForm form;
            if (owner is MyForm)
                form = ((MyForm)owner);
            else if (owner is MyControlPanel)
            {
                form = ((MyControlPanel)owner).MyForm;
                if (form.TabControl != null)
                    form = ((MyControlPanel)owner).MyForm;
            }
            else
                return;

            // The flag stays set while the report is prepared and is cleared again at the end
            // through pnl.MyForm.
            form.NoValidMyControl = true;

            var raplist = "";
            // A name such as "R1|list" is split into report "R1" and list "list"; only the first
            // two parts are used.
            if (raportName.Contains("|"))
            {
                raplist = raportName.Split('|')[1];
                raportName = raportName.Split('|')[0];
            }

            // Utworzenie indywidualnego raportu
            string key = form.Text + "_" + raportName;
            // The window key is form text, underscore, report name, so each form keeps one report
            // window per report name.
            MyForm parent = form;
            // A new, empty MyControlPanel is created on every call, even when an existing window
            // is reused, and it is what cmdRapGridRun receives at the end.
            var pnl = new MyControlPanel(new PanelParams(), form)
            {
                Dock = DockStyle.Fill,
                IsSplitterFixed = true,
                Orientation = Orientation.Horizontal
            };
            MyPrinter printer = null;
            // A window already on the form with this key is reopened, and its printer is found
            // again through the SPLITTER and PRINTER names given when it was built below.
            if (parent.Controls.ContainsKey(key))
            {
                control = parent.Controls[key] as MyControl;
                if (control != null)
                {
                    control.OpenControl(true);
                    printer = ((MySplitContainer)control.Controls["SPLITTER"]).Panel1.Controls["PRINTER"] as MyPrinter;
                }
            }
            else
            {
                // A new window starts hidden at 100,100 with a size of 815 by 470, and it is shown
                // only after its toolstrips, split and printer are in place.
                control = new MyControl(null, new System.Drawing.Rectangle(100, 100, 815, 470), pnl, false)
                {
                    MoveControl = true,
                    Visible = false,
                    Parent = (Control)parent,
                    Name = key,
                    TextCaption = "Raport"
                };
                control.BringToFront();
                control.MyForm.SaveView(":CBRAP", "''");

                control.ToolStripStd = new MyToolStrip();
                control.Controls.Add(control.ToolStripStd);
                // Fills the standard toolstrip from the "TBRAPORT" definition; the CBRAPORT and
                // TBRAPRUN items it may contain are hidden right after.
                DalvofenBuilder.GetInstance.BuildDalvofen(control, "TBRAPORT", control.ToolStripStd);
                if (form.TabControl != null)
                {
                    form.TabControl.Visible = true;
                    form.TabControl.BringToFront();
                }
                if (control.ToolStripStd.Items.ContainsKey("CBRAPORT"))
                    control.ToolStripStd.Items["CBRAPORT"].Visible = false;
                if (control.ToolStripStd.Items.ContainsKey("TBRAPRUN"))
                    control.ToolStripStd.Items["TBRAPRUN"].Visible = false;

                control.StatusStip = new MyStatusStrip("");
                control.Controls.Add(control.StatusStip);

                var split = new MySplitContainer() { Orientation = Orientation.Horizontal, Name = "SPLITTER" };
                printer = new MyPrinter(new ColumnParams(), split) { Name = "PRINTER", Panel = split };

                split.Panel1.Controls.Add(printer);
                control.Controls.Add(split);
                // Only Panel1, which holds the printer, is shown.
                split.Panel2Collapsed = true;
                split.SplitterDistance = 470;
                printer.BringToFront();
                split.BringToFront();

                // The three added buttons are right-aligned; this one closes the window.
                var toolZamkniecie = new MyToolButton(new ControlParams() { Image = "close" }, control.ToolStripStd) { Alignment = ToolStripItemAlignment.Right };
                control.ToolStripStd.Items.Add(toolZamkniecie);
                toolZamkniecie.Click += (a, b) =>
                {
                    control.CloseControl();
                };
                toolZamkniecie.Image = SystemIcons.Error.ToBitmap();

                var toolMaxi = new MyToolButton(new ControlParams() { Image = "raporty" }, control.ToolStripStd) { Alignment = ToolStripItemAlignment.Right };
                control.ToolStripStd.Items.Add(toolMaxi);
                // IsBounds records whether the window is enlarged. The first click stores Bounds
                // in MyBounds and takes the parent's bounds, and the next click restores MyBounds.
                toolMaxi.Click += (a, b) =>
                {
                    if (control.IsBounds)
                        control.Bounds = control.MyBounds;
                    else
                    {
                        control.MyBounds = control.Bounds;
                        control.Bounds = control.Parent.Bounds;
                    }
                    control.IsBounds = !control.IsBounds;
                };

                var toolMini = new MyToolButton(new ControlParams() { Image = "usun" }, control.ToolStripStd) { Alignment = ToolStripItemAlignment.Right };
                control.ToolStripStd.Items.Add(toolMini);
                // Shares IsBounds and MyBounds with the enlarge button. From the normal size it
                // stores the bounds and shrinks the height to 50; while the window is enlarged or
                // shrunk, a click on either button restores the stored bounds.
                toolMini.Click += (a, b) =>
                {
                    if (control.IsBounds)
                        control.Bounds = control.MyBounds;
                    else
                    {
                        control.MyBounds = control.Bounds;
                        control.Height = 50;
                    }
                    control.IsBounds = !control.IsBounds;
                };
                control.IsRaport = true;
                control.Visible = true;
                control.BringToFront();
                control.Focus();
            }

            // printer stays null when a control with the key exists but is not a MyControl, or
            // when its PRINTER control is not a MyPrinter; then no report runs.
            if (printer != null)
                printer.cmdRapGridRun(form, raportName, raplist, pnl);

            if (pnl.MyForm != null)
            {
                pnl.MyForm.NoValidMyControl = false;
            }
            // RunAbort on the temporary panel's algorithm is cleared after the report has run.
            pnl.ControlPanelController.Algor.RunAbort = false;
        }

        /// <summary>
        /// // Zwraca wartosc checkboxa
        /// </summary>
        /// <param name="controlPanel"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        public static bool GetCheckBoxValue(Eden.Src.Gui.Controls.MyControlPanel controlPanel, string p)
        {
            bool res = false;

            if (controlPanel.ToolStrips != null && controlPanel.ToolStrips.Count > 0)
            {
                foreach (ToolStripItem item in controlPanel.ToolStrips[0].Items)
                {
                    if (item.Name == p && (item is MyToolStripCheckBox))
                    {
                        res = (item as MyToolStripCheckBox).CheckBoxControl.Checked;
                    }
                }

                if (controlPanel.ToolStrips.Count > 1)
                {
                    foreach (ToolStripItem item in controlPanel.ToolStrips[1].Items)
                    {
                        if (item.Name == p && (item is MyToolStripCheckBox))
                        {
                            res = (item as MyToolStripCheckBox).CheckBoxControl.Checked;
                        }
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Zmiana kolumn grida na podstawie parametru
        /// </summary>
        /// <param name="controlPanel"></param>
        /// <param name="mappingName"></param>
        /// <param name="cellType"></param>
        public static void GridSetColClass(Eden.Src.Gui.Controls.MyControlPanel controlPanel, string mappingName, string cellType)
        {
            if (controlPanel != null)
            {
                controlPanel.Grid.GetColStyleInfo(mappingName).CellType = "My" + cellType;
                controlPanel.Grid.Refresh();
            }
            else
            {
                Messages.ShowError("GridSetColClass sie nie wykonal :(", "Komunikat", true);
            }
        }

        /// <summary>
        /// Same as the overload above, plus the drop-down style chosen by editable.
        /// </summary>
        public static void GridSetColClass(Eden.Src.Gui.Controls.MyControlPanel controlPanel, string mappingName, string cellType, bool editable)
        {
            if (controlPanel != null)
            {
                controlPanel.Grid.GetColStyleInfo(mappingName).CellType = "My" + cellType;
                controlPanel.Grid.GetColStyleInfo(mappingName).DropDownStyle = editable ? GridDropDownStyle.Editable : GridDropDownStyle.DropDown;
                controlPanel.Grid.Refresh();
            }
            else
            {
                Messages.ShowError("GridSetColClass sie nie wykonal :(", "Komunikat", true);
            }
        }

        /// <summary>
        /// // Zmiana caption kolumny
        /// </summary>
        /// <param name="controlPanel"></param>
        /// <param name="mappingName"></param>
        /// <param name="tekst"></param>
        public static void TextColumn(Eden.Src.Gui.Controls.MyControlPanel controlPanel, string mappingName, string tekst)
        {
            controlPanel.SetTextColumn(mappingName, tekst);
        }

        /// <summary>
        /// Does nothing when the panel has no grid.
        /// </summary>
        public static void WidthColumn(Eden.Src.Gui.Controls.MyControlPanel controlPanel, string mappingName, int width)
        {
            controlPanel.Grid?.SetWidthColumn(mappingName, width);
        }

        public static string MasterPanelName(Eden.Src.Gui.Controls.MyControlPanel controlPanel)
        {
            // Returns an empty string when the panel is null or has no master panel.
            if (controlPanel == null || controlPanel.SpecMasterPanel == null)
                return string.Empty;

            return controlPanel.SpecMasterPanel.Name;
        }

        public static string MasterMasterPanelName(Eden.Src.Gui.Controls.MyControlPanel controlPanel)
        {
            // Returns the name of the master's master, or an empty string when either level is
            // missing.
            if (controlPanel == null || controlPanel.SpecMasterPanel == null || controlPanel.SpecMasterPanel.SpecMasterPanel == null)
                return string.Empty;

            return controlPanel.SpecMasterPanel.SpecMasterPanel.Name;
        }

        public static void DynamicLabelSelect(Eden.Src.Gui.Controls.MyControlPanel controlPanel, string mappingName)
        {
            // Acts only for columns whose GridEdit is "Q"; unknown names and other columns do
            // nothing.
            if (controlPanel != null)
            {
                if (controlPanel.PanelParams.Columns.ContainsKey(mappingName))
                {
                    if (controlPanel.PanelParams.Columns[mappingName].GridEdit == "Q")
                    {
                        controlPanel.DynamicLabelSelect(mappingName);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Wraps the grid's current query as a subquery, so sumy can be any select list over its
        /// columns: with sumy "sum(a), sum(b)", the first row yields two values. The values are
        /// also stored in the script variable "Sumy".
        /// </summary>
        public static object ViewerSum(IAlgorRuntime runtime, Eden.Src.Gui.Controls.MyControlPanel controlPanel, string sumy)
        {
            List<object> objs = new List<object>();
            string select = "SELECT " + sumy + " FROM (" + controlPanel.ControlPanelController.GetGridSelect() + ") x";
            // The form's RegexReplace is applied to the finished statement before it runs.
            select = controlPanel.MyForm.RegexReplace(select);
            try
            {
                using (var command = DbFactory.GetCommand(select))
                {
                    using (var reader = command.ExecuteReader())
                    {
                        // Only the first row is read; a query with no rows gives an empty array.
                        if (reader.Read())
                        {
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                objs.Add(reader[i]);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // On failure a 0 is appended after any values already read, and the error is
                // shown.
                objs.Add(0);
                Messages.ShowError("Błąd w ViewerSum", e, true);
            }

            object[] result = objs.ToArray();
            runtime.SetVariableValue("Sumy", result);
            return result;
        }

        public static int PosCP(Eden.Src.Gui.Controls.MyControlPanel controlPanel, int master)
        {
            // master chooses the level: 0 is this panel, 1 its master and 2 the master's master.
            // Any other value shows an error and gives -1.
            if (master == 0) return controlPanel.ControlPanelController.Position;
            else if (master == 1) return controlPanel.SpecMasterPanel.ControlPanelController.Position;
            else if (master == 2) return controlPanel.SpecMasterPanel.SpecMasterPanel.ControlPanelController.Position;
            else Messages.ShowError("PosCP : parametr master >2", "Komunikat", true);

            return -1;
        }

        public static object ReadCP(Eden.Src.Gui.Controls.MyControlPanel controlPanel, int master, int pos, params string[] fields)
        {
            // Reads fields at row pos of the panel at the master level chosen as in PosCP.
            var cpc = controlPanel.ControlPanelController;
            if (master == 0) cpc = controlPanel.ControlPanelController;
            else if (master == 1) cpc = controlPanel.SpecMasterPanel.ControlPanelController;
            else if (master == 2) cpc = controlPanel.SpecMasterPanel.SpecMasterPanel.ControlPanelController;
            else
            {
                Messages.ShowError("DTVSqlLoadDT : parametr master >2", "Komunikat", true);
                return new object[0];
            }

            // Any exception while reading gives an empty array instead of the values.
            try
            {
                return fields.Select(field => cpc.GetCellValue(pos, field)).Cast<object>().ToArray();
            }
            catch (Exception)
            {
                return new object[0];
            }
        }

        public static void RefreshPcBox(Eden.Src.Gui.Controls.MyControlPanel controlPanel)
        {
            controlPanel.RefreshPictureBox();
        }

        /// <summary>
        /// Searches the panel's own tab page for panelName and ignores a panel that is missing.
        /// </summary>
        public static void RefreshPcBox(Eden.Src.Gui.Controls.MyControlPanel controlPanel, string panelName)
        {
            Control top = DalvofenBuilder.FindTopControl(controlPanel, typeof(MyTabPageAdv));
            Control c = DalvofenBuilder.FindBottomControl(top, panelName);
            if (c is MyControlPanel) (c as MyControlPanel).RefreshPictureBox();
        }

        /// <summary>
        /// // Ukrywanie lub ujawnianie obiektów i pól edycyjnych
        /// </summary>
        /// <param name="objectName"></param>
        /// <param name="visible"></param>
        public static void ObjectVisible(object owner, string panelName, string objectName, bool visible)
        {
            // Does nothing when the named panel is not in the owner's tab page.
            Control top = DalvofenBuilder.FindTopControl(owner, typeof(MyTabPageAdv));
            Control c = DalvofenBuilder.FindBottomControl(top, panelName);
            if (c is MyControlPanel) ObjectVisible(c as MyControlPanel, objectName, visible);
        }

        public static void ObjectVisible(Eden.Src.Gui.Controls.MyControlPanel controlPanel, string objectName, bool visible)
        {
            // The bound control's parent is taken to be a MyPictureBox. Both the control's own
            // Visible and the picture box's HideEdit are set, with HideEdit getting the opposite
            // of visible.
            if (controlPanel.BindedControls.ContainsKey(objectName))
            {
                Control control = (Control)controlPanel.BindedControls[objectName];

                control.Visible = visible;
                MyPictureBox pictureBox = (MyPictureBox)control.Parent;

                pictureBox.HideEdit(objectName, !visible);
            }
            else
                Messages.ShowError("Nie znalazlem obiektu o nazwie: " + objectName, "ObjectVisible", true);
        }

        public static void ObjectText(Eden.Src.Gui.Controls.MyControlPanel controlPanel, string objectName, string text)
        {
            // Tries a bound control first, whose picture box sets the text through TextEdit, and
            // then a plain control of that name on the panel's picture box.
            if (controlPanel.BindedControls.ContainsKey(objectName))
            {
                Control control = (Control)controlPanel.BindedControls[objectName];
                MyPictureBox pictureBox = (MyPictureBox)control.Parent;
                pictureBox.TextEdit(objectName, text);
            }
            else if (controlPanel.PictureBox != null && controlPanel.PictureBox.Controls.ContainsKey(objectName))
            {
                controlPanel.PictureBox.Controls[objectName].Text = text;
            }
            else
                Messages.ShowError("Nie znalazlem obiektu o nazwie: " + objectName, "ObjectVisible", true);
        }

        public static void ObjectText(object owner, string panelName, string objectName, string text, string dataType, int prec, int scale)
        {
            // Does nothing when the named panel is not in the owner's tab page.
            Control top = DalvofenBuilder.FindTopControl(owner, typeof(MyTabPageAdv));
            Control c = DalvofenBuilder.FindBottomControl(top, panelName);
            if (c is MyControlPanel) ObjectText(c as MyControlPanel, objectName, text, dataType, prec, scale);
        }

        public static void ObjectText(Eden.Src.Gui.Controls.MyControlPanel controlPanel, string objectName, string text, string dataType, int prec, int scale)
        {
            // After TextEdit sets the text, the picture box control of that name gets the number
            // type, precision and scale through NumberParam, but only when it is a MyTextBox.
            if (controlPanel.BindedControls.ContainsKey(objectName))
            {
                Control control = (Control)controlPanel.BindedControls[objectName];
                MyPictureBox pictureBox = (MyPictureBox)control.Parent;
                pictureBox.TextEdit(objectName, text);
                MyTextBox mtx = pictureBox.Controls[objectName] as MyTextBox;
                if (mtx != null)
                {
                    MyTextBox.NumberParam(mtx, dataType, prec, scale);
                }
            }
            else
                Messages.ShowError("Nie znalazlem obiektu o nazwie: " + objectName, "ObjectVisible", true);
        }

        public static void ReloadComboData(Eden.Src.Gui.Controls.MyControlPanel controlPanel, string name)
        {
            controlPanel.ReloadComboData(name);
        }

        public static void ReloadComboData(object owner, string panelName, string name)
        {
            // Searches the owner's tab page first and then the whole form, so a panel outside the
            // current tab page is still found.
            var control = DalvofenBuilder.FindBottomControl(DalvofenBuilder.FindTopControl(owner, typeof(MyTabPageAdv)), panelName) as MyControlPanel;
            if (control != null)
            {
                control.ReloadComboData(name);
            }
            else
            {
                control = DalvofenBuilder.FindBottomControl(DalvofenBuilder.FindTopControl(owner, typeof(MyForm)), panelName) as MyControlPanel;
                control?.ReloadComboData(name);
            }
        }

        /// <summary>
        /// // Refreshowanie obrazka na panelu BZ
        /// </summary>
        /// <param name="controlPanel"></param>
        public static void Harm_Refresh(Eden.Src.Gui.Controls.MyControlPanel controlPanel)
        {
            // Acts only when the master panel is named "HR05BZ"; the graph is then redrawn from
            // that master panel.
            if (controlPanel.SpecMasterPanel != null && controlPanel.SpecMasterPanel.Name == "HR05BZ")
            {
                controlPanel.SpecMasterPanel.PictureBox.MyGraphHarm.HarmRefresh(controlPanel.SpecMasterPanel);
            }
        }

        public static object ReadFieldText(Eden.Src.Gui.Controls.MyControlPanel controlPanel, params string[] item)
        {
            // Returns the cell text that GetCellText gives for each name, in order.
            return item.Select(controlPanel.GetCellText).Cast<object>().ToArray();
        }

        public static bool IsEdit(Eden.Src.Gui.Controls.MyControlPanel controlPanel)
        {
            return controlPanel.ControlPanelController.IsEdit;
        }

        public static bool IsNew(Eden.Src.Gui.Controls.MyControlPanel controlPanel)
        {
            return controlPanel.ControlPanelController.IsNew;
        }

        public static void PanelPrzepiszPole(Eden.Src.Gui.Controls.MyControlPanel controlPanel, string fromField, string destField)
        {
            // Copies a value from this panel to the OwnerPanel of the CustomPanel that hosts it,
            // such as the one ShowPanel opens. The value is written only when the destination has
            // that column. Any exception, including a parent that is not a CustomPanel, is shown
            // as an error.
            try
            {
                var src = controlPanel;
                var dest = (controlPanel.Parent as CustomPanel).OwnerPanel;
                var value = src.ControlPanelController.GetCellValue(fromField);

                if (dest.ControlPanelController.HasColumn(destField))
                {
                    dest.ControlPanelController.SetCellValue(destField, value);
                }
            }
            catch (Exception e)
            {
                Messages.ShowError("Błąd podczas wykonywania funkcji PanelPrzepiszPole", e, true);
            }
        }

        public static void GridRefreshMyForm(Eden.Src.Gui.Controls.MyControlPanel controlPanel, string gridName)
        {
            // Unlike GridRefresh, the panel is searched in the whole form rather than in one tab
            // page, and the caller itself is used when its name matches.
            if (controlPanel.Name == gridName)
            {
                controlPanel.ControlPanelController.ReloadData(true, true, false);
            }
            else
            {
                MyControlPanel p = DalvofenBuilder.FindBottomControl(controlPanel.MyForm, gridName) as MyControlPanel;
                if (p != null)
                {
                    p.ControlPanelController.ReloadData(true, true, false);
                }
            }
        }

        public static void RefreshColumn(Eden.Src.Gui.Controls.MyControlPanel controlPanel, string gridName)
        {
            // Uses the same lookup as GridRefreshMyForm.
            if (controlPanel.Name == gridName)
            {
                controlPanel.RefreshColumn();
            }
            else
            {
                MyControlPanel p = DalvofenBuilder.FindBottomControl(controlPanel.MyForm, gridName) as MyControlPanel;
                if (p != null)
                {
                    p.RefreshColumn();
                }
            }

        }

        public static void RefreshHarmBZ(Eden.Src.Gui.Controls.MyControlPanel controlPanel, string gridName)
        {
            // odswierzanie panelu harmonogramu
            if (controlPanel.Name == gridName)
            {
                if (controlPanel.Name == "HR05V2BZ")
                {
                    controlPanel.PictureBox.MyGraphHarm.HarmRefresh(controlPanel);
                }
            }
            else
            {
                MyControlPanel p = DalvofenBuilder.FindBottomControl(controlPanel.MyForm, gridName) as MyControlPanel;
                if (p != null)
                {
                    if (p.Name == "HR05V2BZ")
                    {
                        p.PictureBox.MyGraphHarm.HarmRefresh(p);
                    }
                }
            }
        }

        public static void GridRefreshMyForm(Eden.Src.Gui.Controls.MyControlPanel controlPanel, string gridName, long id)
        {
            // Refreshes one record by id, using the same lookup as GridRefreshMyForm.
            if (controlPanel.Name == gridName)
            {
                controlPanel.ControlPanelController.RefreshRecord(new[] { id });
            }
            else
            {
                MyControlPanel p = DalvofenBuilder.FindBottomControl(controlPanel.MyForm, gridName) as MyControlPanel;
                if (p != null)
                {
                    p.ControlPanelController.RefreshRecord(new[] { id });
                }
            }
        }

        public static void HideColumnET(Eden.Src.Gui.Controls.MyControlPanel controlPanel, string[] columns, bool[] hide)
        {
            // columns and hide are parallel arrays: hide[i] applies to columns[i], so hide must be
            // at least as long as columns. Nothing happens when the panel has no bound controls.
            if (controlPanel.BindedControls != null)
            {
                for (int i = 0; i < columns.Length; i++)
                {
                    // Zczyt kontrolki
                    if (controlPanel.BindedControls.ContainsKey(columns[i]))
                    {
                        // A bound name is cast to MyTextBox, hidden or shown itself, and then
                        // reported to its picture box; other names go only to the panel's picture
                        // box.
                        MyTextBox mtx = (MyTextBox)controlPanel.BindedControls[columns[i]];
                        mtx.Visible = (hide[i] == false);
                        ((MyPictureBox)mtx.Parent).HideEdit(columns[i], hide[i]);
                    }
                    else
                    {
                        controlPanel.PictureBox.HideEdit(columns[i], hide[i]);
                    }
                }

                controlPanel.PictureBox.Refresh();
            }
        }

        public static void ReadOnlyColumn(Eden.Src.Gui.Controls.MyControlPanel controlPanel, string mappingName, bool readOnly)
        {
            // A bound edit control gets ReadOnly2; otherwise the name is taken as a grid column,
            // whose style is changed before the grid is refreshed.
            if (controlPanel.BindedControls != null && controlPanel.BindedControls.ContainsKey(mappingName))
            {
                MyTextBox mtx = (MyTextBox)controlPanel.BindedControls[mappingName];
                mtx.ReadOnly2 = readOnly;
            }
            else
            {
                controlPanel.Grid.GetColStyleInfo(mappingName).ReadOnly = readOnly;
                controlPanel.Grid.Refresh();
            }
        }

        public static void ReadOnlyColumnPanel(IAlgorRuntime runtime, string panelName, bool readOnly, string mappingNameTab)
        {
            // Sets read-only on many columns of a named panel, first storing each column's
            // original ReadOnly in ParameterA so that RestoreParameterA with "Readonly" can undo
            // it. An empty mappingNameTab means every grid ("G") and edit ("E") column; otherwise
            // it names a script array of mapping names.
            Control top = DalvofenBuilder.FindTopControl(runtime.Owner, typeof(MyTabPageAdv));
            Control c = DalvofenBuilder.FindBottomControl(top, panelName);
            if (c is MyControlPanel)
            {
                MyControlPanel controlPanel = c as MyControlPanel;
                if (controlPanel.BindedControls != null)
                {
                    if (string.IsNullOrEmpty(mappingNameTab))
                    {
                        foreach (KeyValuePair<string, ColumnParams> keyValue in controlPanel.PanelParams.Columns)
                        {
                            if (keyValue.Value.GridEdit == "G")
                            {
                                // The ContainsKey check keeps the first stored value, so calling
                                // twice keeps the value from before the first call, not the state
                                // that call set. Keys look like "P1|kod|Readonly".
                                if (!ControlPanelHelper.ParameterA.ContainsKey(controlPanel.Name + "|" + keyValue.Value.MappingName + "|" + "Readonly"))
                                {
                                    ControlPanelHelper.ParameterA.Add(controlPanel.Name + "|" + keyValue.Value.MappingName + "|" + "Readonly", keyValue.Value.ReadOnly);
                                }
                                // ReadOnlyColumn still prefers a bound edit control of the same
                                // name over the grid column.
                                ReadOnlyColumn(controlPanel, keyValue.Value.MappingName, readOnly);
                                keyValue.Value.ReadOnly = readOnly;
                            }
                            if (keyValue.Value.GridEdit == "E")
                            {
                                if (!ControlPanelHelper.ParameterA.ContainsKey(controlPanel.Name + "|" + keyValue.Value.MappingName + "|" + "Readonly"))
                                {
                                    ControlPanelHelper.ParameterA.Add(controlPanel.Name + "|" + keyValue.Value.MappingName + "|" + "Readonly", keyValue.Value.ReadOnly);
                                }
                                ((MyTextBox)controlPanel.BindedControls[keyValue.Value.MappingName]).ReadOnly2 = readOnly;
                                keyValue.Value.ReadOnly = readOnly;
                            }
                        }
                    }
                    else
                    {
                        // The array elements must be strings, because Cast<string> throws on any
                        // other type.
                        object[] arr = runtime.GetArrayVariableValue(mappingNameTab) as object[];
                        if (arr == null)
                        {
                            Messages.ShowError("Brak tablicy z nazwą pól " + mappingNameTab, "Komunikat", true);
                            return;
                        }
                        List<string> tmp = arr.Cast<string>().ToList();
                        for (int i = 0; i < tmp.Count; i++)
                        {
                            if (controlPanel.BindedControls.ContainsKey(tmp[i]))
                            {
                                if (!ControlPanelHelper.ParameterA.ContainsKey(controlPanel.Name + "|" + tmp[i] + "|" + "Readonly"))
                                {
                                    ControlPanelHelper.ParameterA.Add(controlPanel.Name + "|" + tmp[i] + "|" + "Readonly", controlPanel.PanelParams.Columns[tmp[i]].ReadOnly);
                                }
                                ((MyTextBox)controlPanel.BindedControls[tmp[i]]).ReadOnly2 = readOnly;
                                controlPanel.PanelParams.Columns[tmp[i]].ReadOnly = readOnly;
                            }
                            else
                            {
                                if (!ControlPanelHelper.ParameterA.ContainsKey(controlPanel.Name + "|" + tmp[i] + "|" + "Readonly"))
                                {
                                    ControlPanelHelper.ParameterA.Add(controlPanel.Name + "|" + tmp[i] + "|" + "Readonly", controlPanel.PanelParams.Columns[tmp[i]].ReadOnly);
                                }
                                // A name that is not bound goes to ReadOnlyColumn, which then
                                // changes the grid column.
                                ReadOnlyColumn(controlPanel, tmp[i], readOnly);
                                controlPanel.PanelParams.Columns[tmp[i]].ReadOnly = readOnly;
                            }
                        }
                    }
                }
            }
        }

        public static void FocusPanel(Eden.Src.Gui.Controls.MyControlPanel controlPanel, string panel)
        {
            // Searches the form's selected tab and gives the grid focus with false, while
            // PanelFocus passes true.
            MyControlPanel c = DalvofenBuilder.FindBottomControl(controlPanel.MyForm.TabControl.SelectedTab, panel) as MyControlPanel;
            if (c != null)
            {
                c.SetGridFocus(false);
            }
        }

        /// <summary>
        /// Shared by every panel and form for the whole run, keyed "panel|mapping|Readonly" or
        /// "panel|mapping|Enabled". This class only adds and reads entries and never removes them,
        /// so a key keeps the value seen before its first change.
        /// </summary>
        private static Dictionary<string, object> ParameterA { get; set; } = new Dictionary<string, object>();

        public static void RestoreParameterA(IAlgorRuntime runtime, string panelName, string mappingNameTab, string paramName)
        {
            // paramName is "Readonly" or "Enabled"; any other text restores nothing and only
            // refreshes the panel. Only columns that have a stored value are touched.
            Control top = DalvofenBuilder.FindTopControl(runtime.Owner, typeof(MyTabPageAdv));
            Control c = DalvofenBuilder.FindBottomControl(top, panelName);
            if (c is MyControlPanel)
            {
                MyControlPanel control = c as MyControlPanel;
                if (string.IsNullOrEmpty(mappingNameTab))
                {
                    foreach (KeyValuePair<string, ColumnParams> keyValue in control.PanelParams.Columns)
                    {
                        switch (paramName)
                        {
                            case "Readonly":
                                // Without an array, columns are looked up by their dictionary key
                                // and handled by GridEdit: "G" sets the grid column style, and "E"
                                // sets the bound MyTextBox.
                                if (ControlPanelHelper.ParameterA.ContainsKey(control.Name + "|" + keyValue.Key + "|" + "Readonly"))
                                {
                                    bool rdonly = (bool)(ControlPanelHelper.ParameterA[control.Name + "|" + keyValue.Key + "|" + "Readonly"]);
                                    if (keyValue.Value.GridEdit == "G")
                                    {
                                        control.Grid.GetColStyleInfo(keyValue.Value.MappingName).ReadOnly = rdonly;
                                        keyValue.Value.ReadOnly = rdonly;
                                    }
                                    if (keyValue.Value.GridEdit == "E")
                                    {
                                        ((MyTextBox)control.BindedControls[keyValue.Value.MappingName]).ReadOnly2 = rdonly;
                                        keyValue.Value.ReadOnly = rdonly;
                                    }
                                }
                                break;
                            case "Enabled":
                                if (ControlPanelHelper.ParameterA.ContainsKey(control.Name + "|" + keyValue.Key + "|" + "Enabled"))
                                {
                                    keyValue.Value.Enabled = (bool)(ControlPanelHelper.ParameterA[control.Name + "|" + keyValue.Key + "|" + "Enabled"]);
                                    if (keyValue.Value.GridEdit == "G")
                                    {
                                        control.Grid.GetColStyleInfo(keyValue.Value.MappingName).Enabled = keyValue.Value.Enabled;
                                    }
                                    if (keyValue.Value.GridEdit == "E")
                                    {
                                        ((MyTextBox)control.BindedControls[keyValue.Value.MappingName]).Enabled = keyValue.Value.Enabled;
                                    }
                                }
                                break;
                        }
                    }
                }
                else
                {
                    // With an array, a bound name restores the edit control, and any other name
                    // restores the grid column.
                    object[] arr = runtime.GetArrayVariableValue(mappingNameTab) as object[];
                    if (arr == null)
                    {
                        Messages.ShowError("Brak tablicy z nazwą pól " + mappingNameTab, "Komunikat", true);
                        return;
                    }
                    List<string> tmp = arr.Cast<string>().ToList();
                    for (int i = 0; i < tmp.Count; i++)
                    {
                        switch (paramName)
                        {
                            case "Readonly":
                                if (ControlPanelHelper.ParameterA.ContainsKey(control.Name + "|" + tmp[i] + "|" + "Readonly"))
                                {
                                    bool rdonly = (bool)(ControlPanelHelper.ParameterA[control.Name + "|" + tmp[i] + "|" + "Readonly"]);
                                    control.PanelParams.Columns[tmp[i]].ReadOnly = rdonly;
                                    if (control.BindedControls.ContainsKey(tmp[i]))
                                    {
                                        ((MyTextBox)control.BindedControls[tmp[i]]).ReadOnly2 = rdonly;
                                    }
                                    else
                                    {
                                        control.Grid.GetColStyleInfo(tmp[i]).ReadOnly = rdonly;
                                    }
                                }
                                break;
                            case "Enabled":
                                if (ControlPanelHelper.ParameterA.ContainsKey(control.Name + "|" + tmp[i] + "|" + "Enabled"))
                                {
                                    control.PanelParams.Columns[tmp[i]].Enabled = (bool)(ControlPanelHelper.ParameterA[control.Name + "|" + tmp[i] + "|" + "Enabled"]);
                                    if (control.BindedControls.ContainsKey(tmp[i]))
                                    {
                                        ((MyTextBox)control.BindedControls[tmp[i]]).Enabled = control.PanelParams.Columns[tmp[i]].Enabled;
                                    }
                                    else
                                    {
                                        control.Grid.GetColStyleInfo(tmp[i]).Enabled = control.PanelParams.Columns[tmp[i]].Enabled;
                                    }
                                }
                                break;
                        }
                    }
                }
                control.Refresh();
            }
        }

        public static void EnableColumnPanel(IAlgorRuntime runtime, string panelName, bool enable, string mappingNameTab)
        {
            // Mirrors ReadOnlyColumnPanel for Enabled. Each column's first Enabled value is stored
            // in ParameterA under "panel|mapping|Enabled" before it is changed, so that
            // RestoreParameterA with "Enabled" can put it back.
            Control top = DalvofenBuilder.FindTopControl(runtime.Owner, typeof(MyTabPageAdv));
            Control c = DalvofenBuilder.FindBottomControl(top, panelName);
            if (c is MyControlPanel)
            {
                MyControlPanel control = c as MyControlPanel;
                if (control.BindedControls != null)
                {
                    if (string.IsNullOrEmpty(mappingNameTab))
                    {
                        foreach (KeyValuePair<string, ColumnParams> keyValue in control.PanelParams.Columns)
                        {
                            if (keyValue.Value.GridEdit == "G")
                            {
                                if (!ControlPanelHelper.ParameterA.ContainsKey(control.Name + "|" + keyValue.Value.MappingName + "|" + "Enabled"))
                                {
                                    ControlPanelHelper.ParameterA.Add(control.Name + "|" + keyValue.Value.MappingName + "|" + "Enabled", keyValue.Value.Enabled);
                                }
                                control.Grid.GetColStyleInfo(keyValue.Value.MappingName).Enabled = enable;
                                keyValue.Value.Enabled = enable;
                            }
                            if (keyValue.Value.GridEdit == "E")
                            {
                                if (!ControlPanelHelper.ParameterA.ContainsKey(control.Name + "|" + keyValue.Value.MappingName + "|" + "Enabled"))
                                {
                                    ControlPanelHelper.ParameterA.Add(control.Name + "|" + keyValue.Value.MappingName + "|" + "Enabled", keyValue.Value.Enabled);
                                }
                                ((MyTextBox)control.BindedControls[keyValue.Value.MappingName]).Enabled = enable;
                                keyValue.Value.Enabled = enable;
                            }
                        }
                    }
                    else
                    {
                        object[] arr = runtime.GetArrayVariableValue(mappingNameTab) as object[];
                        if (arr == null)
                        {
                            Messages.ShowError("Brak tablicy z nazwą pól " + mappingNameTab, "Komunikat", true);
                            return;
                        }
                        List<string> tmp = arr.Cast<string>().ToList();
                        for (int i = 0; i < tmp.Count; i++)
                        {
                            if (control.BindedControls.ContainsKey(tmp[i]))
                            {
                                if (!ControlPanelHelper.ParameterA.ContainsKey(control.Name + "|" + tmp[i] + "|" + "Enabled"))
                                {
                                    ControlPanelHelper.ParameterA.Add(control.Name + "|" + tmp[i] + "|" + "Enabled", control.PanelParams.Columns[tmp[i]].Enabled);
                                }
                                ((MyTextBox)control.BindedControls[tmp[i]]).Enabled = enable;
                                ((MyTextBox)control.BindedControls[tmp[i]]).Refresh();
                                control.PanelParams.Columns[tmp[i]].Enabled = enable;
                            }
                            else
                            {
                                if (!ControlPanelHelper.ParameterA.ContainsKey(control.Name + "|" + tmp[i] + "|" + "Enabled"))
                                {
                                    ControlPanelHelper.ParameterA.Add(control.Name + "|" + tmp[i] + "|" + "Enabled", control.PanelParams.Columns[tmp[i]].Enabled);
                                }
                                // A name that is not bound is taken as a grid column and changed
                                // through its style.
                                control.Grid.GetColStyleInfo(tmp[i]).Enabled = enable;
                                control.PanelParams.Columns[tmp[i]].Enabled = enable;
                            }
                        }
                    }
                }
                // The grid is refreshed once at the end, even when the panel has no bound controls
                // and nothing was changed.
                if (control.Grid != null)
                {
                    control.Grid.Refresh();
                }
            }
        }

        public static void SetControlText(Eden.Src.Gui.Controls.MyControlPanel controlPanel, string name, string text)
        {
            // Only the first item of that name across the toolstrips gets the text.
            if (controlPanel != null && controlPanel.ToolStrips != null)
            {
                foreach (MyToolStrip tool in controlPanel.ToolStrips)
                {
                    foreach (ToolStripItem item in tool.Items)
                    {
                        if (item.Name == name)
                        {
                            item.Text = text;
                            return;
                        }
                    }
                }
            }
        }

        public static int CountCP(Eden.Src.Gui.Controls.MyControlPanel controlPanel, int master)
        {
            // Returns the row count at the master level chosen as in PosCP; a level outside 0 to 2
            // shows an error and returns 0.
            int r = 0;
            if (master == 0) r = controlPanel.ControlPanelController.Count;
            else if (master == 1) r = controlPanel.SpecMasterPanel.ControlPanelController.Count;
            else if (master == 2) r = controlPanel.SpecMasterPanel.SpecMasterPanel.ControlPanelController.Count;
            else

            {
                Messages.ShowError("CountCP : parametr master >2", "Komunikat", true);
                return 0;
            }

            return r;
        }

        public static void GridSelect(object owner, string panelName, string select, string from, string where, string groupBy, string having, string union, string orderBy)
        {
            // Does nothing when the named panel is not in the owner's tab page.
            Control top = DalvofenBuilder.FindTopControl(owner, typeof(MyTabPageAdv));
            Control c = DalvofenBuilder.FindBottomControl(top, panelName);
            if (c is MyControlPanel) GridSelect(c as MyControlPanel, select, from, where, groupBy, having, union, orderBy);
        }

        public static void GridSelect(Eden.Src.Gui.Controls.MyControlPanel controlPanel, string select, string from, string where, string groupBy, string having, string union, string orderBy)
        {
            if (controlPanel != null)
            {
                // Builds a SelectQuery from the seven clause texts and hands it to the controller;
                // the last two constructor arguments are passed as -1.
                var query = new SelectQuery(select, from, where, groupBy, having, union, orderBy, -1, -1);

                controlPanel.ControlPanelController.SetSelectQuery(query);
            }
            else
            {
                Messages.ShowError("GridSelect sie nie wykonal :(", "Komunikat", true);
            }
        }

        public static void RefreshPictureBox(Eden.Src.Gui.Controls.MyControlPanel controlPanel, string namePanel)
        {
            // Searches the form's selected tab. When the panel's Panel2 starts with a tab control,
            // each page is refreshed; otherwise each picture box in ListPictureBox is refreshed.
            Control cTab = controlPanel.MyForm.TabControl.SelectedTab;
            MyControlPanel control = DalvofenBuilder.FindBottomControl(cTab, namePanel) as MyControlPanel;
            if (control != null)
            {
                if (control.Panel2.Controls[0] is MyTabControlAdv)
                {
                    foreach (var page in (control.Panel2.Controls[0] as MyTabControlAdv).TabPages)
                    {
                        (page as MyTabPageAdv).Refresh();
                    }
                }
                else
                {
                    foreach (var pic in control.ListPictureBox)
                    {
                        pic.Refresh();
                    }
                }
            }
        }

        public static void Edycja(Eden.Src.Gui.Controls.MyControlPanel controlPanel, bool insert, bool update, bool delete)
        {
            // Passes the three permissions, with null as the fourth argument.
            controlPanel.ControlPanelController.SetEditPermissions(insert, update, delete, null);
        }

        public static void PanelEdycja(object owner, string panelName, bool insert, bool update, bool delete)
        {
            // Does nothing when the named panel is not in the owner's tab page.
            Control top = DalvofenBuilder.FindTopControl(owner, typeof(MyTabPageAdv));
            MyControlPanel panel = DalvofenBuilder.FindBottomControl(top, panelName) as MyControlPanel;
            if (panel != null)
            {
                Edycja(panel, insert, update, delete);
            }
        }

        public static string PanelName(Eden.Src.Gui.Controls.MyControlPanel controlPanel)
        {
            if (controlPanel == null) return string.Empty;
            return controlPanel.Name;
        }

        public static void ShowPanel(Eden.Src.Gui.Controls.MyControlPanel controlPanel, string panelName, string destField)
        {
            try
            {
                // Shows the named panel as a modal dialog. The using block disposes it once the
                // dialog closes, and errors while building it are shown as a message.
                using (CustomPanel p = new CustomPanel(panelName, controlPanel, destField))
                {
                    p.ShowDialog();
                }
            }
            catch (Exception e)
            {
                Messages.ShowError("ShowPanel --> Błąd przy budowie panelu " + panelName, e, true);
            }
        }

        public static void PanelBeginEdit(Eden.Src.Gui.Controls.MyControlPanel controlPanel)
        {
            if (controlPanel != null) controlPanel.ControlPanelController.BeginEdit();
        }

        public static void PanelSave(Eden.Src.Gui.Controls.MyControlPanel controlPanel)
        {
            // Save is given the panel itself as its argument.
            if (controlPanel != null) controlPanel.ControlPanelController.Save(controlPanel);
        }

        public static void PanelSave(object owner, string panelName)
        {
            Control top = DalvofenBuilder.FindTopControl(owner, typeof(MyTabPageAdv));
            MyControlPanel panel = DalvofenBuilder.FindBottomControl(top, panelName) as MyControlPanel;

            if (panel != null) panel.ControlPanelController.Save(panel);
        }

        public static void PanelAdd(Eden.Src.Gui.Controls.MyControlPanel controlPanel)
        {
            controlPanel?.AddNew();
        }

        public static void PanelAdd(object owner, string panelName)
        {
            Control top = DalvofenBuilder.FindTopControl(owner, typeof(MyTabPageAdv));
            MyControlPanel panel = DalvofenBuilder.FindBottomControl(top, panelName) as MyControlPanel;
            panel?.AddNew();
        }

        public static void PanelFocus(object owner, string panelName)
        {
            // Gives the found panel's grid focus with true, unlike FocusPanel.
            Control top = DalvofenBuilder.FindTopControl(owner, typeof(MyTabPageAdv));
            MyControlPanel panel = DalvofenBuilder.FindBottomControl(top, panelName) as MyControlPanel;
            if (panel != null)
            {
                panel.SetGridFocus(true);
            }
        }

        public static dynamic GetToolStripValue(object owner, string panelName, string field)
        {
            // Finds the panel in four ways and stops at the first success: within the owner's tab
            // page, the owner itself when it has that name, the owner's master, and then the
            // master's master.
            Control top = DalvofenBuilder.FindTopControl(owner, typeof(MyTabPageAdv));
            Control c = null;
            if (top != null)
                c = DalvofenBuilder.FindBottomControl(top, panelName);

            // Jezeli nie znalazlem dolu odszukaj po panelu
            if (c == null && owner is Control && ((Control)owner).Name == panelName)
                c = (Control)owner;

            if (c == null && owner is MyControlPanel && ((MyControlPanel)owner).SpecMasterPanel != null)
            {
                if (((MyControlPanel)owner).SpecMasterPanel.Name == panelName)
                    c = ((MyControlPanel)owner).SpecMasterPanel;
                else if (((MyControlPanel)owner).SpecMasterPanel.SpecMasterPanel != null && (((MyControlPanel)owner).SpecMasterPanel).SpecMasterPanel.Name == panelName)
                    c = ((MyControlPanel)owner).SpecMasterPanel.SpecMasterPanel;
            }

            // The first item named field is read: an IValueable gives its Value, and a combo box
            // or other control host gives its text. Other kinds of item with that name are skipped
            // and the search goes on; when nothing is found, an empty string is returned.
            if (c is MyControlPanel)
            {
                MyControlPanel control = c as MyControlPanel;
                if (control.ToolStrips != null && control.ToolStrips.Count > 0)
                {
                    for (int i = 0; i < control.ToolStrips.Count; i++)
                    {
                        foreach (ToolStripItem item in control.ToolStrips[i].Items)
                        {
                            if (string.IsNullOrEmpty(item.Name) == false && item.Name == field)
                            {
                                if (item is IValueable)
                                    return (item as IValueable).Value;
                                else if (item is ToolStripComboBox)
                                    return (item as ToolStripComboBox).Text.ToString();
                                else if (item is ToolStripControlHost)
                                    return (item as ToolStripControlHost).Text.ToString();
                            }
                        }
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// // Zmiana kolejnosci elementu toolstrip (diodka)
        /// </summary>
        /// <param name="controlPanel"></param>
        /// <param name="indexToolStrip">ktory toolstrip</param>
        /// <param name="oldIndexStream">na ktorego elemeciku</param>
        /// <param name="newIndexStream">Na jakiego miejsce przesunac toolstrip</param>
        public static void SetToolStripIndex(Eden.Src.Gui.Controls.MyControlPanel controlPanel, int indexToolStrip, int oldIndexStream, int newIndexStream)
        {
            // Both indexes must be below the strip's item count, or nothing happens. Example: with
            // items A, B, C, old index 2 and new index 0 put C in front of A.
            if (controlPanel.ToolStrips != null && controlPanel.ToolStrips.Count > indexToolStrip &&
                controlPanel.ToolStrips[indexToolStrip].Items.Count > oldIndexStream && controlPanel.ToolStrips[indexToolStrip].Items.Count > newIndexStream)
            {
                controlPanel.ToolStrips[indexToolStrip].Items.Insert(newIndexStream, controlPanel.ToolStrips[indexToolStrip].Items[oldIndexStream]);
            }
        }

        public static string GridMasterSelRow(Eden.Src.Gui.Controls.MyControlPanel controlPanel)
        {
            // Reads the selected rows of the master panel, trimmed; the panel must have a master.
            if (controlPanel != null)
            {
                return controlPanel.SpecMasterPanel.GridSelectedRows.Trim();
            }
            else
            {
                Messages.ShowError("GridMasterSelRow nie znalazl grida", "Komunikat", true);
            }

            return string.Empty;
        }

        public static void MySchedule(Eden.Src.Gui.Controls.MyControlPanel controlPanel, long id, bool demo = false)
        {
            // Opens a MySchedule window for record id without waiting for it to close.
            MySchedule f = new MySchedule(controlPanel, id, demo);
            f.Show();
        }

        public static void GetCurrentRec(Eden.Src.Gui.Controls.MyControlPanel controlPanel)
        {
            controlPanel.ControlPanelController.GetCurrentRec();
        }

        /// <summary>
        /// Changes the list behind a column of the master panel: a grid column ("G") through
        /// SetDataColHelper, and an edit control ("E") through SetDataCombo. The mapping must exist
        /// in the master's columns.
        /// </summary>
        public static void GridSetComboSelectMaster(Eden.Src.Gui.Controls.MyControlPanel controlPanel, string mappingName, string select)
        {
            // Zamiana Escape characters na " (cudzyslow)
            select = select.Replace("\\'", "\"");

            // After the replacement, a text such as k = \'a\' reads k = "a".
            if (controlPanel != null && controlPanel.SpecMasterPanel != null)
            {
                if (controlPanel.SpecMasterPanel.PanelParams.Columns[mappingName].GridEdit == "G")
                {
                    GridStyleInfo grsi = controlPanel.SpecMasterPanel.Grid.GetColStyleInfo(mappingName);
                    SetDataColHelper.SetDataCol(select, controlPanel.SpecMasterPanel, grsi, mappingName, controlPanel.SpecMasterPanel.Name, null);
                }
                else if (controlPanel.SpecMasterPanel.PanelParams.Columns[mappingName].GridEdit == "E")
                {
                    // ReadValue on the first data binding reloads the shown value after the list
                    // has changed.
                    IEdenBindable eb = controlPanel.SpecMasterPanel.BindedControls[mappingName];
                    if (eb != null && eb is MyTextBox)
                    {
                        ((MyTextBox)eb).SetDataCombo(select);
                        ((MyTextBox)eb).DataBindings[0].ReadValue();
                    }
                }
            }
            else
            {
                Messages.ShowError("GridSetComboSelectMaster sie nie wykonal :(", "Komunikat", true);
            }
        }

        /// <summary>
        /// The first MyToolStripTextBox on any toolstrip whose name equals the name argument gets
        /// focus.
        /// </summary>
        public static void SetControlFocus(Eden.Src.Gui.Controls.MyControlPanel controlPanel, string name)
        {
            if (controlPanel != null && controlPanel.ToolStrips != null)
            {
                foreach (MyToolStrip tool in controlPanel.ToolStrips)
                {
                    foreach (ToolStripItem item in tool.Items)
                    {
                        if (item is MyToolStripTextBox && item.Name == name)
                        {
                            (item as MyToolStripTextBox).Focus();
                            return;
                        }
                    }
                }
            }
        }

        public static void CloseForm(Eden.Src.Gui.Controls.MyControlPanel controlPanel, object owner)
        {
            // Closes the panel's form when there is one; otherwise the owner is closed if it is a
            // MyForm.
            if (controlPanel != null && controlPanel.MyForm != null)
            {
                controlPanel.MyForm.Close();
            }
            else
            {
                if (owner is MyForm)
                {
                    (owner as MyForm).Close();
                }
            }

        }

        public static void KadryPrzegl(Eden.Src.Gui.Controls.MyControlPanel controlPanel)
        {
            // Turns the panel's rows, each describing one field, into calls to Algor.Wars and into
            // the script variables c_pola, c_tytul, c_format, c_lenpola, c_join and c_order. Each
            // row is read from the columns mapping_name, nazwa, druk, sort, opera, rowne, w_do,
            // format, lppolerap, typpola, lenpola, class_name and cb_select.
            if (controlPanel != null)
            {
                int i = 0;
                MyControlPanel cp = controlPanel;
                // WarSelekt is set to empty and LinieSelekcji to a new list before the rows are
                // read.
                cp.ControlPanelController.Algor.DodajZmienna("WarSelekt", "");

                cp.ControlPanelController.Algor.LinieSelekcji = new List<LiniaSelekcji>();

                int tmp2 = 0;
                int tmp;
                string c_tytul = "";
                string c_pola = "";
                string c_order = "";
                string c_format = "";
                string c_lenpola = "";
                string insert = " ";
                // t holds order columns by sort position, from 0 to 9. q, c, d and e hold field,
                // format, title and length by print position: slots 0 to 29 for positions that are
                // given, and slot 30 onward for the rest.
                string[] t = new string[10];

                string[] q = new string[60];
                string[] c = new string[60];
                string[] d = new string[60];
                string[] e = new string[60];

                int m = 0;
                object[] w = new object[21];

                w[0] = "TextBox";
                w[1] = 10;
                w[2] = 10;
                w[3] = tmp2;
                w[4] = "";
                w[5] = 0;
                w[6] = "";
                w[10] = 3;
                w[12] = "0;0;0";
                w[13] = "230;232;222";
                w[14] = "237;235;224";
                w[15] = 0;
                w[18] = "";
                w[19] = "";
                w[20] = "";

                for (int ii = 0; ii < cp.ControlPanelController.Count; ii++)
                {
                    // Each row starts from the same defaults; indexes 7, 8, 9, 11, 16 and 17 stay
                    // null until set below.
                    w = new object[21];

                    w[0] = "TextBox";
                    w[1] = 10;
                    w[2] = 10;
                    w[3] = tmp2;
                    w[4] = "";
                    w[5] = 0;
                    w[6] = "";
                    w[10] = 3;
                    w[12] = "0;0;0";
                    w[13] = "230;232;222";
                    w[14] = "237;235;224";
                    w[15] = 0;
                    w[18] = "";
                    w[19] = "";
                    w[20] = "";

                    var mapping_name = cp.ControlPanelController.GetCellValue(ii, "mapping_name");
                    var nazwa = cp.ControlPanelController.GetCellValue(ii, "nazwa");
                    var druk = cp.ControlPanelController.GetCellValue(ii, "druk");
                    var sortowanie = cp.ControlPanelController.GetCellValue(ii, "sort");
                    var opera = cp.ControlPanelController.GetCellValue(ii, "opera");
                    var rowne = cp.ControlPanelController.GetCellValue(ii, "rowne");
                    var w_do = cp.ControlPanelController.GetCellValue(ii, "w_do");
                    var format = cp.ControlPanelController.GetCellValue(ii, "format");
                    var lps = cp.ControlPanelController.GetCellValue(ii, "lppolerap");
                    var typ_pola = cp.ControlPanelController.GetCellValue(ii, "typpola");
                    var lenpola = cp.ControlPanelController.GetCellValue(ii, "lenpola");
                    var rodzaj_kontrolki = cp.ControlPanelController.GetCellValue(ii, "class_name");

                    var combo_opcje = cp.ControlPanelController.GetCellValue(ii, "cb_select");

                    w[0] = rodzaj_kontrolki.ToString();
                    // A DateTimePicker row is passed on as "MonthCalendar".
                    if (rodzaj_kontrolki.ToString() == "DateTimePicker") w[0] = "MonthCalendar";

                    // A combo row passes its list query in w[4] and its field type in w[20], and
                    // w[6] is "C" for character or text types.
                    if (rodzaj_kontrolki.ToString() == "ComboBox")
                    {
                        w[4] = combo_opcje.ToString();
                        w[20] = typ_pola.ToString();
                        if (typ_pola.ToString().StartsWith("character") || typ_pola.ToString().StartsWith("text"))
                            w[6] = "C";
                    }
                    w[9] = mapping_name.ToString();

                    // Only rows with an operator are passed to Wars; w[17] takes w_do when it is
                    // filled, else rowne.
                    if (opera.ToString() != "")
                    {
                        w[7] = mapping_name.ToString();
                        w[8] = mapping_name.ToString();
                        w[11] = nazwa.ToString();
                        w[16] = opera.ToString();
                        if (w_do.ToString() == "")
                        {
                            w[17] = rowne.ToString();
                        }
                        else
                        {
                            w[17] = w_do.ToString();
                        }

                        // A format longer than 6 sets the width to its length, so "99999999" gives
                        // 8.
                        if (format.ToString().Length > 6) w[1] = format.ToString().Length;
                        if (w[0].ToString() == "Currency")
                        {
                            if (format.ToString().Length > 3) w[2] = format.ToString().Length;

                            // Decimal places taken from the format. Example: "9999.99" has '.' at
                            // index 4 and length 7, so 7 - 4 - 1 = 2. Without a '.', the result
                            // is 0, for example "9999" gives 0.
                            tmp2 = format.ToString().IndexOf('.') < 0 ? 0 : format.ToString().Length - format.ToString().IndexOf('.') - 1;
                            // tmp2 is not reset per row, so a row whose format ends with '.'
                            // keeps the previous row's value in w[3].
                            if (tmp2 > 0 || format.ToString().IndexOf('.') < 0) w[3] = tmp2;
                        }

                        // Wars receives the full array for this row.
                        cp.ControlPanelController.Algor.Wars(w);
                    }

                    bool x;

                    // druk is read with bool.TryParse, so only "true" in any letter case prints
                    // the field; an empty cell or other text does not.
                    if (!bool.TryParse(druk.ToString(), out x))
                    {
                        x = false;
                    }

                    if (x)
                    {
                        // A missing or non-numeric position becomes 30.
                        if (!int.TryParse(lps.ToString(), out tmp))
                        {
                            tmp = 30;
                        }

                        // Any position of 30 or more is treated as 30; given positions are meant
                        // to be 0 to 29, and the 60 slots leave room for 30 rows in the shared
                        // area.
                        if (tmp >= 30) tmp = 30;

                        // Example: rows A at position 2, B without a position and C at 45 fill
                        // slots 2, 30 and 31, so the lists come out as A, B, C.
                        if (tmp == 30)
                        {
                            // tmp + m puts rows without a position one after another in the shared
                            // area. m counts only these rows, so they follow one another without
                            // gaps.
                            q[tmp + m] = mapping_name.ToString();
                            d[tmp + m] = nazwa.ToString() == "" ? "" : nazwa.ToString();
                            c[tmp + m] = format.ToString() == "" ? "4YXXXXXXXXX" : format.ToString();
                            e[tmp + m] = lenpola.ToString();

                            // Wcleniony kod

                            if (rodzaj_kontrolki.ToString() == "ComboBox")
                            {
                                // Example: the first combo row, with i = 0, mapping "dzial" and
                                // list query Q, adds " left join ( Q ) as qq0 on dzial = qq0.v ",
                                // and its field becomes " coalesce( qq0.k,dzial ) as dzial". The
                                // list's k is then shown for the stored value, and the raw value
                                // when no list row matches.
                                insert = insert + " left join ( " + w[4] + " ) as qq" + i + " on " + q[tmp + m] + " = qq" + i + ".v ";

                                q[tmp + m] = " coalesce( qq" + i + ".k," + q[tmp + m] + " ) as " + q[tmp + m];
                                i = i + 1;
                            }

                            // Wcleniony kod koniec
                            m++;
                        }
                        else
                        {
                            q[tmp] = mapping_name.ToString();
                            d[tmp] = nazwa.ToString() == "" ? "" : nazwa.ToString();
                            c[tmp] = format.ToString() == "" ? "4YXXXXXXXXX" : format.ToString();
                            e[tmp] = lenpola.ToString();

                            // Wcleniony kod

                            if (rodzaj_kontrolki.ToString() == "ComboBox")
                            {
                                insert = insert + " left join ( " + w[4] + " ) as qq" + i + " on " + q[tmp] + " = qq" + i + ".v ";
                                q[tmp] = " coalesce( qq" + i + ".k," + q[tmp] + " ) as " + q[tmp];
                                i = i + 1;
                            }

                            // Wcleniony kod koniec
                        }

                    }

                    int y;
                    // sort must be 0 to 9 to fit t, and a later row with the same number replaces
                    // the earlier one.
                    if (sortowanie.ToString() != "" && int.TryParse(sortowanie.ToString(), out y))
                    {
                        t[y] = mapping_name.ToString();
                    }
                }

                m = 0;
                // Slots are joined in slot order with commas. A row's title or length may be empty
                // and still takes its place, which keeps the four lists aligned.
                for (int ii = 0; ii < 60; ii++)
                {
                    if (!string.IsNullOrEmpty(q[ii]))
                    {
                        if (m == 0)
                        {
                            c_pola = q[ii];
                            c_format = c[ii];
                            c_tytul = d[ii];
                            c_lenpola = e[ii];
                        }
                        else
                        {
                            c_pola = c_pola + "," + q[ii];
                            c_format = c_format + "," + c[ii];
                            c_tytul = c_tytul + "," + d[ii];
                            c_lenpola = c_lenpola + "," + e[ii];
                        }

                        m++;
                    }
                }

                cp.ControlPanelController.Algor.DodajZmienna("c_pola", c_pola);
                cp.ControlPanelController.Algor.DodajZmienna("c_tytul", c_tytul);
                cp.ControlPanelController.Algor.DodajZmienna("c_format", c_format);
                cp.ControlPanelController.Algor.DodajZmienna("c_lenpola", c_lenpola);
                cp.ControlPanelController.Algor.DodajZmienna("c_join", insert);
                tmp2 = 0;
                // Example: t[1] = "b" and t[3] = "a" give c_order "b,a".
                foreach (string ii in t)
                {
                    if (!string.IsNullOrEmpty(ii))
                    {
                        if (tmp2 == 0)
                        {
                            c_order = ii;
                            tmp2 = 1;
                        }
                        else
                        {
                            c_order = c_order + "," + ii;
                        }
                    }
                }

                cp.ControlPanelController.Algor.DodajZmienna("c_order", c_order);

                if (cp.ControlPanelController.Algor.LinieSelekcji != null)
                {
                    // The selection grid is built on the panel's parent from the collected
                    // LinieSelekcji. Its WhereCondition goes to the printer's WstawSelekcjePolowa,
                    // each ZmienneSelekcji pair is added with DodajZmienna, and its
                    // TabelkaSelekcji goes to the printer.
                    MySelectionGrid myselection = new MySelectionGrid(new ControlParams(), (IEdenControl)cp.Parent);
                    myselection.MyValid = true;
                    myselection.SetColumnParams(cp.ControlPanelController.Algor.LinieSelekcji);
                    cp.ControlPanelController.Algor.MyPrinter.WstawSelekcjePolowa = myselection.WhereCondition.Trim();

                    if (myselection.ZmienneSelekcji != null)
                    {
                        foreach (var datazm in myselection.ZmienneSelekcji)
                        {
                            cp.ControlPanelController.Algor.DodajZmienna(datazm.Key, datazm.Value);
                        }
                    }

                    cp.ControlPanelController.Algor.MyPrinter.TabelkaSelekcji = myselection.TabelkaSelekcji;
                }
            }
        }

        public static string GetValueC(Eden.Src.Gui.Controls.MyControlPanel controlPanel, string objectName)
        {
            // Same as GetValue, but with "GetValueC" as the message caption.
            if (controlPanel.BindedControls.ContainsKey(objectName))
            {
                Control control = (Control)controlPanel.BindedControls[objectName];
                return control.Controls[0].Text;
            }
            else
            {
                Messages.ShowError("Nie znalazlem obiektu o nazwie: " + objectName, "GetValueC", true);
            }

            return string.Empty;
        }

        public static void CloseTab(object owner, string panelName)
        {
            // Searches the whole form, and closes the panel's tab only when the panel is not being
            // edited.
            if (owner == null) return;

            Control c = DalvofenBuilder.FindBottomControl(DalvofenBuilder.FindTopControl(owner, typeof(MyForm)), panelName);
            if (c is MyControlPanel)
            {
                MyControlPanel cp = c as MyControlPanel;
                if (cp.ControlPanelController.IsEdit == false) EdenControlsEventMethods.CloseTab(c as MyControlPanel, string.Empty);
            }
        }

        // Znajduje panel i go aktywuje
        public static bool PanelFind(object owner, string panelName)
        {
            // Searches the whole form. When the panel sits on a page of a MyTabControlAdv, that
            // page is selected and the panel reloaded; true is returned whenever the panel exists,
            // even if it is not on such a page.
            if (owner == null) return false;

            Control c = DalvofenBuilder.FindBottomControl(DalvofenBuilder.FindTopControl(owner, typeof(MyForm)), panelName);
            if (c is MyControlPanel)
            {
                MyControlPanel cp = c as MyControlPanel;
                MyTabControlAdv tab = cp.Parent.Parent as MyTabControlAdv;
                if (tab != null)
                {
                    tab.SelectedTab = cp.Parent as MyTabPageAdv;

                    cp.ControlPanelController.ReloadData(true, true, false);
                }
                return true;
            }

            return false;
        }

        public static void ReloadPermissions(object owner, string objectName)
        {
            // Finds the named control or toolstrip item in the owner's form and applies its
            // permissions again; when neither is found, a message is shown.
            Control top = DalvofenBuilder.FindTopControl(owner, typeof(MyForm));
            Control c = DalvofenBuilder.FindBottomControl(top, objectName);
            // Mono puts a strip item's control into the strip only as the strip is laid out: until
            // then the strip holding the item is looked for.
            ToolStrip strip = c == null ? FindToolStrip(top, objectName) : c.Parent as ToolStrip;
            if (c == null && strip == null)
            {
                Messages.ShowMessage("Obiekt " + objectName + " nie został znaleziony  --> ReloadPermissions", "Komunikat", MessageBoxButtons.OK);
                return;
            }

            // A control that is an IEdenControl gets its permissions directly; otherwise the item
            // is looked up in the strip.
            if (c is IEdenControl)
            {
                DalvofenBuilder.GetInstance.SetPermissions(c as IEdenControl);
            }
            else
            {
                c = strip;
                if (c is ToolStrip)
                {
                    if ((c as ToolStrip).Items.ContainsKey(objectName))
                    {
                        // A MyToolStripComboBox applies its own permissions, and if the item is
                        // also an IEdenControl, the builder applies them as well.
                        if ((c as ToolStrip).Items[objectName] is MyToolStripComboBox)
                            ((c as ToolStrip).Items[objectName] as MyToolStripComboBox).SetPermissions();

                        if ((c as ToolStrip).Items[objectName] is IEdenControl)
                        {
                            DalvofenBuilder.GetInstance.SetPermissions((c as ToolStrip).Items[objectName] as IEdenControl);
                        }
                    }
                }
            }
        }

        private static ToolStrip FindToolStrip(Control parent, string itemName)
        {
            // Searches the control tree depth-first from parent and returns the first ToolStrip
            // whose items contain that key, or null.
            if (parent is ToolStrip && (parent as ToolStrip).Items.ContainsKey(itemName))
                return parent as ToolStrip;
            foreach (Control child in parent.Controls)
            {
                ToolStrip strip = FindToolStrip(child, itemName);
                if (strip != null) return strip;
            }
            return null;
        }

        public static void SetProperty(Eden.Src.Gui.Controls.MyControlPanel controlPanel, string objectName, string nameProperty, string valueProperty)
        {
            // Passes the property name and value to MyTextBox.SetProperty for the picture box
            // control of that name; other control types are left alone.
            if (controlPanel.BindedControls.ContainsKey(objectName))
            {
                Control control = (Control)controlPanel.BindedControls[objectName];
                MyPictureBox pictureBox = (MyPictureBox)control.Parent;
                Control edit = pictureBox.Controls[objectName];

                if (edit is MyTextBox)
                {
                    MyTextBox.SetProperty((MyTextBox)edit, nameProperty, valueProperty);
                }
            }
            else
            {
                Messages.ShowError("Nie znalazlem obiektu o nazwie: " + objectName, "SetProperty", true);
            }
        }

        public static void MoveObiectPanel(object owner, string panelName, string mappingName1, string mappingName2)
        {
            // Znajdujemy panel na ktorym chcemy przeniesc obiek
            Control top = DalvofenBuilder.FindTopControl(owner, typeof(MyTabPageAdv));
            Control panel = DalvofenBuilder.FindBottomControl(top, panelName);
            if (panel is MyControlPanel)
            {
                Control field1 = DalvofenBuilder.FindBottomControl(panel, mappingName1);
                Control field2 = DalvofenBuilder.FindBottomControl(panel, mappingName2);

                field1.Parent = field2.Parent;
            }
        }

        public static void RunAlgorAv(object owner, string panelName, int algorNumber)
        {
            // Asks the named panel's controller to run algorithm algorNumber; a missing panel
            // shows an error.
            Control top = DalvofenBuilder.FindTopControl(owner, typeof(MyTabPageAdv));
            Control c = DalvofenBuilder.FindBottomControl(top, panelName);
            if (c is MyControlPanel)
            {
                (c as MyControlPanel).ControlPanelController.RunAlgorAv(algorNumber);
            }
            else
            {
                Messages.ShowError("RunAlgor --> Nie znaleziono panelu " + panelName, "Komunikat", true);
            }
        }

        public static void RtfEdytor(Eden.Src.Gui.Controls.MyControlPanel controlPanel)
        {
            RichTextBoxEditorP psp;
            // Each call adds a new editor named "rtf", docked over Panel2 and brought to the
            // front.
            psp = new RichTextBoxEditorP(controlPanel.Panel2);
            psp.Name = "rtf";
            psp.Parent = controlPanel.Panel2;
            psp.Dock = DockStyle.Fill;
            controlPanel.Panel2.Controls.Add(psp);
            psp.BringToFront();
        }

        public static void HarmPl4Kolor(IAlgorRuntime runtime, string nameKolor)
        {
            // The array variable's first element must itself hold at least 28 entries, which are
            // read as ints. When the variable is missing, 28 zeros are passed to the grid of the
            // runtime's panel.
            int[] tabRGB = new int[28];
            object[] arr4Kolory = runtime.GetArrayVariableValue(nameKolor);
            if (arr4Kolory != null)
            {
                for (int i = 0; i < 28; i++)
                {
                    tabRGB[i] = ((dynamic)arr4Kolory[0])[i];
                }
            }
            runtime.ControlPanel.Grid.HarmPL4Kolor(tabRGB);
        }

        public static void SelectedTextComboData(object owner, string panelName, string name, string text)
        {
            // Does nothing when the named panel is not in the owner's tab page.
            Control top = DalvofenBuilder.FindTopControl(owner, typeof(MyTabPageAdv));
            Control c = DalvofenBuilder.FindBottomControl(top, panelName);
            if (c is MyControlPanel)
            {
                (c as MyControlPanel).SelectedTextComboData(name, text);
            }
        }

        public static void TextColumns(Eden.Src.Gui.Controls.MyControlPanel controlPanel, params Object[] item)
        {
            // Arguments are mapping and caption pairs, and an odd trailing argument is ignored, so
            // ("a", "A", "b") sets only the caption of "a".
            for (int i = 0; i + 1 < item.Length; i += 2)
                controlPanel.SetTextColumn(item[i].ToString(), item[i + 1].ToString());
        }

        public static object ReadFieldSingle(object owner, string panelName, string fieldName)
        {
            // Returns the cell value of the named panel in the owner's tab page, or null when that
            // panel is not found.
            Control top = DalvofenBuilder.FindTopControl(owner, typeof(MyTabPageAdv));
            Control c = DalvofenBuilder.FindBottomControl(top, panelName);
            if (c is MyControlPanel)
            {
                (c as MyControlPanel).ControlPanelController.GetCellValue(fieldName);
                return (c as MyControlPanel).ControlPanelController.GetCellValue(fieldName);
            }
            return null;
        }

        public static object ReadCombo(Eden.Src.Gui.Controls.MyControlPanel controlPanel, string name)
        {
            // Outside edit mode, pending messages are processed and the panel refreshed before
            // reading, so the combo shows its latest choice. Only the first toolstrip is searched.
            if (controlPanel.ControlPanelController.IsEdit == false)
            {
                Application.DoEvents();
                controlPanel.Refresh();
            }
            if (controlPanel.ToolStrips != null)
            {
                foreach (ToolStripItem item in controlPanel.ToolStrips[0].Items)
                {
                    // An unnamed item's Name is empty under .NET and null under Mono.
                    if ((item.Name ?? string.Empty).EndsWith(name))
                    {
                        // The first item whose name ends with name matches, so "kod" finds
                        // "P1_kod". A DataRowView selection gives its row's first column;
                        // otherwise the item must be a MyToolStripComboBoxPaint, and its MyValue
                        // is returned.
                        if ((item as ToolStripComboBox).SelectedItem is DataRowView)
                            return ((item as ToolStripComboBox).SelectedItem as DataRowView).Row[0];
                        else
                            return ((MyToolStripComboBoxPaint)item).MyValue;
                    }
                }
            }
            return null;
        }

        public static void ToolStripDateCreate(Eden.Src.Gui.Controls.MyControlPanel controlPanel, string toolName, string dateName, string tytul)
        {
            // Adds a label and a date picker set to today to the strip named toolName, or to the
            // only strip when that strip has no name. The host and the picker both carry dateName,
            // so SetToolStripValue and GetToolStripValue find the host by that name.
            ToolStripLabel lab = new ToolStripLabel(tytul);
            ToolStripControlHost item = new ToolStripControlHost(new DateTimePicker()
            {
                Name = dateName,
                Value = System.DateTime.Now,
                Format = DateTimePickerFormat.Short,
                Font = new Font("System", 9.25f),
                Width = 135
            })
            {
                Name = dateName
            };

            if (controlPanel.ToolStrips != null && controlPanel.ToolStrips.Count > 0)
            {
                foreach (MyToolStrip tool in controlPanel.ToolStrips)
                {
                    if (tool.Name == toolName || string.IsNullOrEmpty(tool.Name) && controlPanel.ToolStrips.Count == 1)
                    {
                        tool.Items.Add(lab);
                        tool.Items.Add(item);
                    }
                }
            }
        }

        public static void HideColumnPanel(object owner, string panelName, bool hide, string[] mappingNameT)
        {
            // Nothing happens for a null or empty list. The panel is hidden while the columns
            // change and the column menu is rebuilt once afterwards; the panel is made visible
            // again only if it was visible before.
            if (mappingNameT == null || mappingNameT.Length == 0) return;

            Control top = DalvofenBuilder.FindTopControl(owner, typeof(MyTabPageAdv));
            Control c = DalvofenBuilder.FindBottomControl(top, panelName);
            if (c is MyControlPanel)
            {
                var tmp = c as MyControlPanel;

                bool visible = tmp.Visible;
                if (visible) tmp.Visible = false;
                foreach (var mappingName in mappingNameT)
                {
                    HideColumn(c as MyControlPanel, mappingName, hide, false);
                }
                tmp.Grid.SetHideColumnContextMenu();
                if (visible) tmp.Visible = visible;
            }
        }

        public static void HideColumnPanelMaster(object owner, string panelName, bool hide, string[] mappingNameT)
        {
            // Searches from the owner's parent rather than from the tab page, so the owner must be
            // a Control; each column is passed menuContext true, unlike in HideColumnPanel.
            Control c = DalvofenBuilder.FindBottomControl(((Control)owner).Parent, panelName);
            if (c is MyControlPanel)
            {
                foreach (var mappingName in mappingNameT)
                {
                    HideColumn(c as MyControlPanel, mappingName, hide, true);
                }
            }
        }

        public static void AnyUserPanel(object owner, string panelName)
        {
            Control top = DalvofenBuilder.FindTopControl(owner, typeof(MyTabPageAdv));
            Control c = DalvofenBuilder.FindBottomControl(top, panelName);
            if (c is MyControlPanel)
            {
                (c as MyControlPanel).AnyUser = true;
            }
        }

        public static void PdfBarCode(Eden.Src.Gui.Controls.MyControlPanel controlPanel)
        {
            // Defaults are field "id", position 105 by 10 and bar height 25.
            float wsp_x = 105;
            float wsp_y = 10;
            float size_h = 25;
            PdfBarCode(controlPanel, "id", wsp_x, wsp_y, size_h);
        }

        public static void PdfBarCode(Eden.Src.Gui.Controls.MyControlPanel controlPanel, string nameField, float wsp_x, float wsp_y, float size_h)
        {
            // Draws the field's value as a Code 39 barcode on the first page of a PDF that the
            // user picks, and saves a copy next to it.
            string barText = controlPanel.ControlPanelController.GetCellValue(nameField).ToString();

            // An empty value only shows a message.
            if (string.IsNullOrEmpty(barText))
            {
                Messages.ShowMessage("Nie wybrany rekord z kodem kreskowym", "Komunikat", MessageBoxButtons.OK);
                return;
            }

            string folder;
            // For panel "PRO01ZAMN2", the folder comes from one master level higher than for other
            // panels. A folder that does not exist ends the call without a message.
            if (controlPanel.Name == "PRO01ZAMN2")
            {
                folder = FolderFactory.Create(controlPanel.SpecMasterPanel.SpecMasterPanel, false).GetFolderPath(controlPanel.SpecMasterPanel.SpecMasterPanel.SpecMasterPanel);
            }
            else
            {
                folder = FolderFactory.Create(controlPanel.SpecMasterPanel, false).GetFolderPath(controlPanel.SpecMasterPanel.SpecMasterPanel);
            }
            if (System.IO.Directory.Exists(folder) == false)
            {
                return;
            }

            OpenFileDialog open = new OpenFileDialog();
            open.Filter = "Pliki PDF (*.pdf)|*.pdf";
            open.InitialDirectory = folder;
            if (open.ShowDialog() != DialogResult.OK) return;

            Syncfusion.Pdf.Parsing.PdfLoadedDocument m_Document = new Syncfusion.Pdf.Parsing.PdfLoadedDocument(open.FileName);

            //Gets the first page of the document.
            Syncfusion.Pdf.PdfPageBase page = m_Document.Pages[0];

            //Create PDF barcode
            Syncfusion.Pdf.Barcode.PdfCode39Barcode barcode = new Syncfusion.Pdf.Barcode.PdfCode39Barcode();
            barcode.BarHeight = size_h;

            //Set barcode value
            barcode.Text = barText;

            //Draw barcode on PDF page
            barcode.Draw(page, new PointF(wsp_x, wsp_y));

            // Example: picking "doc.pdf" with value "123" saves "doc_123.pdf" in the same folder.
            string outDir = Path.GetDirectoryName(open.FileName);
            string fileName = Path.GetFileNameWithoutExtension(open.FileName) + "_" + barText;
            string ext = Path.GetExtension(open.FileName);
            string saveFilePath = Path.Combine(outDir, fileName + ext);

            m_Document.Save(saveFilePath);
            m_Document.Close(true);

            // The message reports whether the file exists after saving.
            if (File.Exists(saveFilePath) == true)
            {
                Messages.ShowMessage("Utworzony plik >> " + saveFilePath, "Komunikat", MessageBoxButtons.OK);
            }
            else
            {
                Messages.ShowMessage("Nie utworzony został plik z kodem kreskowym.", "Komunikat", MessageBoxButtons.OK);
            }
        }

        public static void HidePage(Eden.Src.Gui.Controls.MyControlPanel controlPanel, string textPage, bool hide)
        {
            if (controlPanel != null)
            {
                // Works on a tab control that is either Panel1's first control, when Panel2 is
                // empty, or Panel2's first control; both cases run the same steps.
                if (controlPanel.Panel2.Controls.Count == 0 && controlPanel.Panel1.Controls.Count > 0 && controlPanel.Panel1.Controls.Count > 0 && controlPanel.Panel1.Controls[0] is MyTabControlAdv)
                {
                    MyTabControlAdv tab = (MyTabControlAdv)controlPanel.Panel1.Controls[0];
                    // On the first call, every page is recorded in ListTabPageAdv with Tag true;
                    // from then on, Tag stores whether the page is shown.
                    if (tab.ListTabPageAdv.Count == 0)
                    {
                        for (int i = 0; i < tab.TabPages.Count; i++)
                        {
                            tab.TabPages[i].Tag = true;
                            tab.ListTabPageAdv.Add(tab.TabPages[i] as MyTabPageAdv);
                        }
                    }

                    for (int i = 0; i < tab.ListTabPageAdv.Count; i++)
                    {
                        // Only the first page whose Text equals textPage changes.
                        if (tab.ListTabPageAdv[i].Text == textPage)
                        {
                            tab.ListTabPageAdv[i].Tag = !hide;
                            break;
                        }
                    }

                    // All pages are removed, and the shown ones are added back from
                    // ListTabPageAdv, so a page that is shown again returns to its first position.
                    // Example: pages A, B, C with B hidden give A, C; showing B again gives A, B,
                    // C.
                    tab.SuspendLayout();

                    if (tab.TabPages.Count > 0)
                    {
                        for (int i = tab.TabPages.Count - 1; i >= 0; i--)
                        {
                            tab.TabPages.RemoveAt(i);
                        }
                    }
                    for (int i = 0; i < tab.ListTabPageAdv.Count; i++)
                    {
                        if ((bool)tab.ListTabPageAdv[i].Tag == true)
                        {
                            tab.TabPages.Add(tab.ListTabPageAdv[i]);
                        }
                    }

                    tab.ResumeLayout();
                }

                // Runs the same steps for a tab control at the start of Panel2.
                if (controlPanel.Panel2.Controls.Count > 0 && controlPanel.Panel2.Controls[0] is MyTabControlAdv)
                {
                    MyTabControlAdv tab = (MyTabControlAdv)controlPanel.Panel2.Controls[0];
                    if (tab.ListTabPageAdv.Count == 0)
                    {
                        for (int i = 0; i < tab.TabPages.Count; i++)
                        {
                            tab.TabPages[i].Tag = true;
                            tab.ListTabPageAdv.Add(tab.TabPages[i] as MyTabPageAdv);
                        }
                    }

                    for (int i = 0; i < tab.ListTabPageAdv.Count; i++)
                    {
                        if (tab.ListTabPageAdv[i].Text == textPage)
                        {
                            tab.ListTabPageAdv[i].Tag = !hide;
                            break;
                        }
                    }

                    tab.SuspendLayout();

                    if (tab.TabPages.Count > 0)
                    {
                        for (int i = tab.TabPages.Count - 1; i >= 0; i--)
                        {
                            tab.TabPages.RemoveAt(i);
                        }
                    }
                    for (int i = 0; i < tab.ListTabPageAdv.Count; i++)
                    {
                        if ((bool)tab.ListTabPageAdv[i].Tag == true)
                        {
                            tab.TabPages.Add(tab.ListTabPageAdv[i]);
                        }
                    }

                    tab.ResumeLayout();
                }
            }
        }

        public static System.Drawing.Color[] HarmBZBKolor(Eden.Src.Gui.Controls.MyControlPanel controlPanel)
        {
            // Returns the colours from the master's graph when the master is "HR05BZ", else null.
            if (controlPanel.SpecMasterPanel != null && controlPanel.SpecMasterPanel.Name == "HR05BZ")
            {
                return controlPanel.SpecMasterPanel.PictureBox.MyGraphHarm.HarmKolor;
            }
            return null;
        }

        public static void HarmBZEnable(Eden.Src.Gui.Controls.MyControlPanel controlPanel, bool ndzEnable, bool odzEnable, bool ddzEnable)
        {
            controlPanel.PictureBox.MyGraphHarm.HarmBZEnable(ndzEnable, odzEnable, ddzEnable);
        }

        // Aktualny odczyt wagi
        public static decimal ReadWeight(string portName)
        {
            // Reads one weight from a scale on portName, and negative results mark failures: -1001
            // when no reply comes, and -1003 for any exception, including the timeout below or
            // text that does not parse. A first reply other than 6 returns this 0.
            decimal iWeightValue = 0;
            try
            {
                // A new port with default settings is opened on every call.
                serialPort = new SerialPort() { PortName = portName };
                serialPort.Open();

                Application.DoEvents(); serialPort.Write(new byte[] { (byte)5 }, 0, 1);
                Application.DoEvents();


                int i = 0;
                // Polls every 10 ms; after the eleventh wait without a byte, about 110 ms in all,
                // the call gives up.
                while (serialPort.BytesToRead < 1)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);

                    i++;
                    if (i > 10)
                    {
                        Messages.ShowMessage("Błąd odczytu wagi", "ctsHolding = False    - waga nie włączona.", MessageBoxButtons.OK);
                        return -1001;
                    }
                }

                // After reply 6, byte 0x11 is sent and 15 bytes are awaited with the same polling;
                // running out of waits throws TimeoutException, which is caught below.
                if (serialPort.ReadByte() == 6)
                {
                    serialPort.Write(new byte[] { 0x11 }, 0, 1);
                    i = 0;
                    while (serialPort.BytesToRead < 15)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(10);

                        i++;
                        if (i > 10) throw new TimeoutException();
                    }
                    byte[] data = new byte[15];
                    serialPort.Read(data, 0, 15);

                    // Bytes 3 to 9 form a text of seven characters.
                    string weight = $"{(char)data[3]}{(char)data[4]}{(char)data[5]}{(char)data[6]}{(char)data[7]}{(char)data[8]}{(char)data[9]}";
                    if (string.IsNullOrEmpty(weight))
                        return -1002;
                    // Commas become dots and spaces are removed before parsing with the invariant
                    // culture, so "  12,50" reads as 12.50.
                    return decimal.Parse(weight.Replace(',', '.').Replace(" ", string.Empty), CultureInfo.InvariantCulture);
                }
            }
            catch (Exception ex)
            {
                Messages.ShowMessage("Błąd odczytu wagi", ex.Message, MessageBoxButtons.OK);
                return -1003;
            }
            finally
            {
                // Runs on every exit, including the returns above, so the port is released and the
                // field reset.
                serialPort?.Close();
                serialPort?.Dispose();
                serialPort = null;
            }
            return iWeightValue;
        }

        public static System.Collections.Generic.Dictionary<string, object> SumColumnsSelectedRows(Eden.Src.Gui.Controls.MyControlPanel controlPanel)
        {
            // Sums every Currency column of numeric or integer type over the selected rows, or
            // over all loaded rows when none are selected. It returns the sums by mapping name and
            // opens them as an Excel sheet.
            Dictionary<string, object> daneZwracane = new Dictionary<string, object>();
            List<string> headerTranslation = new List<string>();
            List<string> headerFields = new List<string>();
            string selectFlds = "";
            for (int i = 0; i < controlPanel.Grid.GridBoundColumns.Count; i++)
            {
                try
                {
                    // A column that raises any error while its settings are read, such as one
                    // missing from PanelParams.Columns, is skipped.
                    string mappingN = controlPanel.Grid.GridBoundColumns[i].MappingName;
                    string dataType = controlPanel.PanelParams.Columns[mappingN].DataType;
                    // A column without a DataType counts as numeric.
                    dataType = dataType == null ? dataType = "numeric" : controlPanel.PanelParams.Columns[mappingN].DataType;
                    string className = controlPanel.PanelParams.Columns[mappingN].ClassName;
                    string tekst = controlPanel.PanelParams.Columns[mappingN].Tekst;
                    if (className == "Currency" && dataType != null)
                    {
                        if (dataType.Contains("numeric") || dataType.Contains("integer"))
                        {
                            headerTranslation.Add(tekst);
                            headerFields.Add(mappingN);
                            selectFlds += ",sum(" + mappingN + ")";
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            if (string.IsNullOrEmpty(selectFlds)) return daneZwracane;
            // Example: sums for a and b give ",sum(a),sum(b)", whose leading comma is dropped to
            // make "array[sum(a),sum(b)]::decimal[] as Tsuma", a single decimal array.
            selectFlds = "array[" + selectFlds.Substring(1) + "]::decimal[] as Tsuma";
            string id = controlPanel.GridSelectedRows.Trim();
            if (id == "")
            {
                // With no selection, the ids of all loaded rows are joined, so rows 4 and 7 give
                // "4,7," and then "4,7".
                for (int i = 0; i < controlPanel.ControlPanelController.Count; i++)
                    id = id + controlPanel.ControlPanelController.GetCellValue(i, "id") + ",";
                if (id.EndsWith(",")) id = id.Substring(0, id.Length - 1);
            }
            string where = "";

            where = "id in (" + id + ")";

            // The grid query is wrapped as subquery x and filtered to those ids.
            string selectTemp = "select " + selectFlds + " from ( " + controlPanel.ControlPanelController.GetSelectQueryRegexReplace(true) + ") x where " + where;

            using (ExcelEngine excelEngine = new ExcelEngine())
            {
                Syncfusion.XlsIO.IApplication application = excelEngine.Excel;
                application.DefaultVersion = ExcelVersion.Excel2013;
                Syncfusion.XlsIO.IWorkbook workbook = application.Workbooks.Create(1);
                Syncfusion.XlsIO.IWorksheet worksheet = workbook.Worksheets[0];
                DataTable dtable = new DataTable();
                dtable.Clear();
                dtable.Columns.Add("Kolumna");
                dtable.Columns.Add("Wartość");

                using (var command = DbFactory.GetCommand(selectTemp))
                {
                    try
                    {
                        using (var reader = command.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                decimal[] tableDecimal = (decimal[])reader[0];
                                // Sums are used only when the array length equals the number of
                                // columns asked for; otherwise the sheet has no data rows and an
                                // empty dictionary is returned.
                                if (tableDecimal.Length == headerFields.Count)
                                {
                                    for (int i = 0; i < tableDecimal.Length; i++)
                                    {
                                        daneZwracane.Add(headerFields[i], tableDecimal[i]);
                                        DataRow newrow;
                                        newrow = dtable.NewRow();
                                        newrow["Kolumna"] = headerTranslation[i];
                                        newrow["Wartość"] = tableDecimal[i];
                                        dtable.Rows.Add(newrow);
                                    }
                                }
                            }
                            else
                            {
                                // No result row shows a message and returns null, and any error
                                // while reading also returns null; in both cases no file is
                                // written.
                                Messages.ShowMessage("Sumowanie rekordów nie wykonane.", "Komunikat", MessageBoxButtons.OK);
                                return null;
                            }
                        }
                    }
                    catch
                    {
                        return null;
                    }
                }
                // The table goes to the sheet with its headers in row 1, which gets a bold light
                // green style, and the sums are shown with at least two decimals.
                worksheet.ImportDataTable(dtable, true, 1, 1);
                worksheet.Columns[1].NumberFormat = "####### ### ##0.00##########";

                IStyle newStyle = workbook.Styles.Add("NewStyle");
                newStyle.Color = Color.LightGreen;
                newStyle.Font.Bold = true;
                worksheet.Range["A1"].CellStyle = newStyle;
                worksheet.Range["B1"].CellStyle = newStyle;

                // The file name has no folder, so it is written to the current working directory
                // and then opened with Process.Start.
                string filename = "ImportSum.xlsx";
                workbook.SaveAs(filename);
                System.Threading.Thread.Sleep(200);
                workbook.Close();
                excelEngine.ThrowNotSavedOnDestroy = false;
                excelEngine.Dispose();
                System.Diagnostics.Process.Start(filename);
            }

            return daneZwracane;
        }
    }
}
