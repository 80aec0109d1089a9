/*
 * Hosts a MyCalendarPicker in a tool strip and keeps its date text, in yyyy-MM-dd form, in step
 * with the owning panel's form view and algorithm variables. The constructor first fills the date
 * from the column's default function. It then registers the value under the name panel_mapping, in
 * the algorithm when one exists and in the form view with a leading colon. Each selected date
 * pushes the new text to both places and then runs the algorithm's blur action for this control.
 * Text or IValueable writes are kept only when they parse exactly as yyyy-MM-dd.
 */
#region

using System;
using System.Globalization;
using System.Windows.Forms;
using Eden.Src.AlgorEngine;
using Eden.Src.Gui.Controls.Calendar;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;
using Eden.Src.Utils;
using Eden.Src.Utils.Controller;

#endregion

namespace Eden.Src.Gui.Controls.ToolStrip {
    public class MyToolStripDateTimePicker : ToolStripControlHost, IValueable {
        private MyControlPanel panel;
        private ColumnParams colPar;

        /// <summary>
        /// podobnie jak w przypadku MyToolStripMemoText możemy się dostać do okienka
        /// </summary>
        public MyCalendarPicker CalendarControl {
            get { return Control as MyCalendarPicker; }
        }

        public MyToolStripDateTimePicker(MyControlPanel panel, ColumnParams colPar)
            : base(new MyCalendarPicker()) {
            this.panel = panel;
            this.colPar = colPar;

            // Runs before Name is set and before any handler is attached; the text it leaves is
            // what gets registered below.
            SetInitValue();

            Name = panel.Name + "_" + colPar.MappingName;

            CalendarControl.DateSelected += Control_DateSelected;
            // Right-click handling is attached for admin users only.
            if(UserDataProvider.IsAdmin)
            CalendarControl.MouseUp += MyToolStripDateTimePicker_MouseUp;


            if (panel.ControlPanelController.Algor != null) {
                panel.ControlPanelController.Algor.DodajZmienna(Name, CalendarControl.Text);
            }
            panel.MyForm.SaveView(":" + Name, CalendarControl.Text);

        }

        void MyToolStripDateTimePicker_MouseUp(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                // With a permission group set, a right-click adds this control's name and text to
                // the permissions; without one it shows the control name.
                if (!string.IsNullOrEmpty(PermissionsHelper.GrupaUpraw)) {
                    PermissionsHelper.UprawnieniaAdd(Name, Text);
                }
                else
                    Messages.ShowMessage(Name, "Komunikat");
                
            }
        }

        void Control_DateSelected(object sender, DateRangeEventArgs e) {
            panel.MyForm.SaveView(":" + Name, CalendarControl.Text);
            panel.ControlPanelController.Algor.DodajZmienna(Name, CalendarControl.Text);

            panel.ControlPanelController.Algor.RunAlgor(Name, AlgorAction.BlurControl);
        }

        private void SetInitValue() {
            DateTime dt;
            object obj;
            // A DefFun not listed here, or a source value that does not parse as a date, leaves
            // the text unchanged.
            switch (colPar.DefFun) {
                case "Now":
                    CalendarControl.Text = DateTime.Now.ToString("yyyy-MM-dd");
                    break;
                case "Self":
                    if (DateTime.TryParse(colPar.DefFunPar, out dt)) {
                        CalendarControl.Text = dt.ToString("yyyy-MM-dd");
                    }
                    break;
                case "Param":
                    if (panel.MyForm.Interview.TryGetValue(colPar.DefFunPar, out obj) &&
                        DateTime.TryParse(obj.ToString(), out dt)) {
                        CalendarControl.Text = dt.ToString("yyyy-MM-dd");
                    }
                    break;
                case "Select":
                    var sql = "";
                    // Any failure here, including a null scalar whose ToString throws, is
                    // swallowed; sql stays empty, the parse fails and the text is unchanged.
                    try {
                        using (var dba = DbFactory.GetCommand(colPar.DefFunPar)) {
                            sql = dba.ExecuteScalar().ToString();
                        }
                    }
                    catch { }
                    if (DateTime.TryParse(sql, out dt)) {
                        CalendarControl.Text = dt.ToString("yyyy-MM-dd");
                    }
                    break;
            }
        }

        #region IValueable Members

        object IValueable.Value {
            get { return CalendarControl.Text; }
            set {
                DateTime dto;
                // The value must already be exactly yyyy-MM-dd; anything else, such as text with a
                // time part, is ignored without error.
                if (DateTime.TryParseExact(value.ToString(), "yyyy-MM-dd", CultureInfo.InvariantCulture,
                    DateTimeStyles.None, out dto)) {
                    CalendarControl.Text = value.ToString();
                }
            }
        }

        /// <summary>
        /// Declared without override, so this hides ToolStripItem.Text; code holding the item as a
        /// ToolStripItem reads the base Text instead.
        /// </summary>
        public string Text {
            get { return CalendarControl.Text; }
            set {
                DateTime dto;
                if (DateTime.TryParseExact(value, "yyyy-MM-dd", CultureInfo.InvariantCulture,
                    DateTimeStyles.None, out dto)) {
                    CalendarControl.Text = value;
                }
            }
        }

        #endregion
    }
}
