using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Eden.Src.AlgorEngine;
using Eden.Src.Gui.Controls.Edit;
using Eden.Src.Gui.GDI;
using Eden.Src.Sql;
using Eden.Src.Utils;

namespace Eden.Src.Gui.Controls
{
    /// <summary>
    /// Edit field of a panel column (iksys.a2). The box holds one editor as Controls[0], picked by
    /// the column class: a MyCheckBox for CheckBox, a ComboBox for ComboBox, a MyNCTextBox for
    /// Currency, and a TextBox for the rest (DateTimePicker and TimePicker open the form's
    /// calendar or time picker on F4, Kropki gets a "..." button running the column's def_fun).
    /// The caption and frame are painted on the parent MyPictureBox by a PainterParams box, like
    /// MyLabel. The bound property is Value; edits are read-only unless IsEdit is set.
    /// </summary>
    public class MyTextBox : System.Windows.Forms.Panel, IEdenValidable, IEdenClickable
    {
        private const string DateFormat = "yyyy-MM-dd";
        private const string TimeFormat = "HH:mm";

        private readonly PainterParams painterBox;
        private readonly Control edit;
        private bool isEdit;
        private bool readOnly2;
        private bool isValid = true;
        private bool comboLoaded;
        private List<KeyValuePair<string, string>> comboItems = new List<KeyValuePair<string, string>>();

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler ValueChanged;

        public ColumnParams ColumnParams { get; }
        public MyControlPanel Panel { get; set; }
        /// <summary>Index of this field's painter in the parent picture box, -1 without one.</summary>
        public int IdPainter { get; } = -1;
        /// <summary>Set while a popup (time picker, calendar, list) edits this field.</summary>
        public bool IsInside { get; set; }

        public MyTextBox(ColumnParams cp, IEdenControl parent)
        {
            ColumnParams = cp;
            Name = cp.MappingName;
            Left = cp.X;
            Top = cp.Y;
            // Zero width or height falls back to a scaled 120 by 20, as for MyLabel.
            Width = cp.Width == 0 ? LayoutHelper.ScaleWidth(120) : cp.Width;
            Height = cp.Height == 0 ? LayoutHelper.ScaleHeight(20) : cp.Height;
            Font = LayoutHelper.Scale(DalvofenPar.EdenFont);
            BackColor = Color.Transparent;
            ClickFun = cp.DefFun;
            ClickPar = cp.DefFunPar;
            ControlParams = cp.ToControlParams();

            edit = CreateEdit(cp);
            edit.Dock = DockStyle.Fill;
            edit.Font = Font;
            // A panel's own free field of the edit area (var_ctrl above 100), not a record's, is
            // edited as soon as it is entered; closing the panel ends its edit (VfyLeave). On a panel
            // whose rows are edited (PN01SF2) it begins the row's edit, so that the strip's Zapisz runs its save.
            edit.Enter += (s, e) => { if (cp.VarCtrl > 100 && cp.GridEdit == "E") { IsEdit = true; Panel?.ControlPanelController.BeginEdit(); } SetBackColor(true); };
            edit.Leave += (s, e) => SetBackColor(false);
            edit.KeyDown += Edit_KeyDown;
            if (!String.IsNullOrEmpty(cp.Hint))
            {
                new ToolTip().SetToolTip(edit, cp.Hint);
            }
            Controls.Add(edit);
            if (cp.Class == 17)
            {
                // Kropki: the "..." button runs the column's def_fun (OpenPanel, OpenSel, ...)
                // with this field as sender, as a grid kropki cell does.
                var button = new Button
                {
                    Text = "...",
                    Dock = DockStyle.Right,
                    Width = LayoutHelper.ScaleWidth(20),
                    FlatStyle = FlatStyle.Flat,
                    TabStop = false
                };
                button.Click += (s, e) => RunKropki();
                Controls.Add(button);
            }

            painterBox = new PainterParams
            {
                TextLabel = cp.Tekst ?? "",
                FontText = DalvofenPar.EdenFont,
                ColorText = Brushes.Black,
                Round = 10,
                TextOnTop = cp.TextOnTop,
                NameBox = cp.MappingName,
                IsNotNull = cp.ValNotNull,
                IsValid = true,
                IsBox = true,
                IsText = true,
                Visible = true,
                VarView = cp.VarView % 10,
                Figure = 0,
                Angle = 0,
                Edit = this
            };
            // The same box geometry as MyLabel: the caption left of the field over LengthLabel,
            // or above it with TextOnTop.
            if (!cp.TextOnTop)
            {
                painterBox.SetScaledRect(new Rectangle(Left - cp.LengthLabel, Top - LayoutHelper.ScaleHeight(3) - cp.PadingBox, Width + LayoutHelper.ScaleWidth(2) + cp.LengthLabel, Height + 2 * cp.PadingBox));
                painterBox.SetScaledPoint(new PointF(Left + LayoutHelper.ScaleWidth(10) - cp.LengthLabel, Top));
            }
            else
            {
                painterBox.SetScaledRect(new Rectangle(Left - LayoutHelper.ScaleWidth(3), Top - LayoutHelper.ScaleHeight(23), Width + LayoutHelper.ScaleWidth(5), Height + LayoutHelper.ScaleHeight(20)));
                painterBox.SetScaledPoint(new PointF(Left + LayoutHelper.ScaleWidth(2), Top - LayoutHelper.ScaleHeight(20)));
            }
            painterBox.SetBackColor(cp.VarView, "", "");
            // Only a picture box paints captions; in a menu panel the field stands alone.
            if (parent is MyPictureBox pictureBox)
            {
                IdPainter = pictureBox.AddPainter(painterBox);
            }

            ApplyReadOnly();
            SetBackColor(false);
            // Focus given to the box (tb.Focus() by the window builders) goes on to the editor.
            SetStyle(ControlStyles.Selectable, true);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            edit.Focus();
        }

        private Control CreateEdit(ColumnParams cp)
        {
            switch (cp.Class)
            {
                case 13:
                    var checkBox = new MyCheckBox { ThreeState = !cp.ValNotNull, BackColor = Color.Transparent };
                    checkBox.CheckStateChanged += (s, e) => OnValueChanged();
                    return checkBox;
                case 14:
                    var combo = new ComboBox
                    {
                        DropDownStyle = cp.CbEditable ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList,
                        FlatStyle = FlatStyle.Flat
                    };
                    combo.DropDown += (s, e) => EnsureComboList();
                    combo.SelectedIndexChanged += (s, e) => OnValueChanged();
                    combo.TextChanged += (s, e) => OnValueChanged();
                    return combo;
                case 18:
                    var number = new MyNCTextBox { BorderStyle = BorderStyle.FixedSingle };
                    if (cp.Prec > 0) number.Prec = cp.Prec;
                    if (cp.Scale >= 0) number.Scale = cp.Scale;
                    number.TextChanged += (s, e) => OnValueChanged();
                    return number;
                default:
                    var textBox = new TextBox { BorderStyle = BorderStyle.FixedSingle };
                    if (cp.Class == 16) textBox.MaxLength = TimeFormat.Length;
                    else if (cp.Class == 15) textBox.MaxLength = DateFormat.Length;
                    else if (cp.Prec > 0) textBox.MaxLength = cp.Prec;
                    if (cp.UpperLower == "U") textBox.CharacterCasing = CharacterCasing.Upper;
                    else if (cp.UpperLower == "L") textBox.CharacterCasing = CharacterCasing.Lower;
                    if (cp.Height > LayoutHelper.ScaleHeight(30))
                    {
                        textBox.Multiline = true;
                        textBox.ScrollBars = ScrollBars.Vertical;
                    }
                    textBox.TextChanged += (s, e) => OnValueChanged();
                    return textBox;
            }
        }

        #region Edit state

        /// <summary>
        /// Edit mode of the field; out of it the editor is read-only.
        /// </summary>
        public bool IsEdit
        {
            get { return isEdit; }
            set
            {
                isEdit = value;
                ApplyReadOnly();
            }
        }

        /// <summary>
        /// Read-only set by a script (ReadOnlyColumn, SetReadOnly...), on top of the column's own
        /// readonly flag.
        /// </summary>
        public bool ReadOnly2
        {
            get { return readOnly2; }
            set
            {
                readOnly2 = value;
                ApplyReadOnly();
                SetBackColor(edit.Focused);
            }
        }

        private bool IsReadOnly
        {
            get { return !isEdit || readOnly2 || ColumnParams.ReadOnly; }
        }

        private void ApplyReadOnly()
        {
            bool readOnly = IsReadOnly;
            if (edit is TextBoxBase textBox)
            {
                textBox.ReadOnly = readOnly;
            }
            else if (edit is CheckBox checkBox)
            {
                checkBox.AutoCheck = !readOnly;
            }
            else if (edit is ComboBox combo)
            {
                // A combo has no read-only state; it is locked by refusing the drop-down. A variable
                // field (VarCtrl > 100, "E") stays enabled, as its editing begins when it is entered.
                combo.Enabled = !readOnly || ColumnParams.VarCtrl > 100 && ColumnParams.GridEdit == "E";
            }
        }

        /// <summary>
        /// Colours the editor: light yellow while it has focus in edit mode, white when editable,
        /// grey when read-only.
        /// </summary>
        public void SetBackColor(bool focused)
        {
            if (edit is CheckBox) return;
            if (IsReadOnly)
                edit.BackColor = Color.FromArgb(240, 240, 240);
            else if (focused)
                edit.BackColor = Color.FromArgb(255, 255, 210);
            else
                edit.BackColor = Color.White;
        }

        #endregion

        #region Value and binding

        public string BindableProperty
        {
            get { return "Value"; }
        }

        /// <summary>
        /// The bound value as text: the key of a combo item, "True"/"False" of a check box, the
        /// text of the others.
        /// </summary>
        public string BindableText
        {
            get
            {
                object value = Value;
                return value == null || value == DBNull.Value ? "" : Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// The value given to and taken from the data binding. Empty numbers, dates, times and
        /// combo choices give DBNull; an indeterminate check box too.
        /// </summary>
        [Bindable(true)]
        public object Value
        {
            get
            {
                switch (edit)
                {
                    case CheckBox checkBox:
                        if (checkBox.CheckState == CheckState.Indeterminate) return DBNull.Value;
                        return checkBox.Checked;
                    case ComboBox combo:
                        if (combo.SelectedItem is KeyValuePair<string, string> item) return item.Key;
                        if (ColumnParams.CbEditable && combo.Text != "") return combo.Text;
                        return DBNull.Value;
                    case MyNCTextBox number:
                        return number.Value;
                }
                string text = edit.Text;
                if (ColumnParams.Class == 15)
                {
                    DateTime date;
                    if (DateTime.TryParse(text, out date)) return date;
                    return DBNull.Value;
                }
                if (ColumnParams.Class == 16 && text.Trim() == "") return DBNull.Value;
                return text;
            }
            set
            {
                switch (edit)
                {
                    case CheckBox checkBox:
                        if (value == null || value == DBNull.Value) checkBox.CheckState = ThreeStateOrUnchecked(checkBox);
                        else checkBox.Checked = Convert.ToBoolean(value);
                        break;
                    case ComboBox combo:
                        EnsureComboList();
                        SelectComboValue(combo, value == null || value == DBNull.Value ? null : Convert.ToString(value, CultureInfo.InvariantCulture));
                        break;
                    case MyNCTextBox number:
                        number.Value = value;
                        break;
                    default:
                        if (value == null || value == DBNull.Value) edit.Text = "";
                        else if (value is DateTime date) edit.Text = ColumnParams.Class == 16 ? date.ToString(TimeFormat) : date.ToString(DateFormat);
                        else if (value is TimeSpan time) edit.Text = new DateTime(time.Ticks).ToString(TimeFormat);
                        else edit.Text = Convert.ToString(value, CultureInfo.CurrentCulture);
                        break;
                }
            }
        }

        private static CheckState ThreeStateOrUnchecked(CheckBox checkBox)
        {
            return checkBox.ThreeState ? CheckState.Indeterminate : CheckState.Unchecked;
        }

        /// <summary>
        /// Sets the value chosen in a lookup (kropki) window and writes it to the data source.
        /// </summary>
        public object IdText
        {
            get { return Value; }
            set
            {
                Value = value;
                if (DataBindings.Count > 0)
                {
                    DataBindings[0].WriteValue();
                }
            }
        }

        public override string Text
        {
            get { return edit == null ? base.Text : edit.Text; }
            set
            {
                if (edit == null) base.Text = value;
                else edit.Text = value;
            }
        }

        private void OnValueChanged()
        {
            ValueChanged?.Invoke(this, EventArgs.Empty);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Value"));
        }

        /// <summary>
        /// Fills the list of a combo field from a query returning the value column "v" and the
        /// shown column "k" (as the grid combo columns). The current value is kept if the new
        /// list holds it.
        /// </summary>
        public void SetDataCombo(string select)
        {
            if (String.IsNullOrEmpty(select)) return;
            if (Panel != null && Panel.MyForm != null)
            {
                select = Panel.MyForm.RegexReplace(select);
            }
            var items = new List<KeyValuePair<string, string>>();
            using (IDbCommand command = DbFactory.GetCommand(select))
            using (IDataReader dr = command.ExecuteReader())
            {
                while (dr.Read())
                {
                    items.Add(dr.FieldCount > 1
                        ? new KeyValuePair<string, string>(dr["v"].ToString(), dr["k"].ToString())
                        : new KeyValuePair<string, string>(dr[0].ToString(), dr[0].ToString()));
                }
            }
            comboItems = items;
            comboLoaded = true;
            if (edit is ComboBox combo)
            {
                string current = BindableText;
                combo.BeginUpdate();
                combo.Items.Clear();
                foreach (var item in items)
                {
                    combo.Items.Add(item);
                }
                combo.EndUpdate();
                combo.FormattingEnabled = true;
                combo.Format -= Combo_Format;
                combo.Format += Combo_Format;
                SelectComboValue(combo, current == "" ? null : current);
            }
        }

        /// <summary>
        /// Loads the column's own cb_select list into a combo that no caller filled yet, once the
        /// field is bound (its panel then resolves the query's placeholders). A failing query is
        /// reported and leaves the list empty.
        /// </summary>
        private void EnsureComboList()
        {
            if (comboLoaded || Panel == null || String.IsNullOrEmpty(ColumnParams.CbSelect)) return;
            comboLoaded = true;
            try
            {
                SetDataCombo(ColumnParams.CbSelect);
            }
            catch (Exception e)
            {
                Eden.Src.Gui.Dialogs.Messages.ShowError("Błąd w wypełnianiu listy pola " + ColumnParams.MappingName, e, true);
            }
        }

        /// <summary>The rows of the last SetDataCombo: value and shown text.</summary>
        public List<KeyValuePair<string, string>> ComboItems
        {
            get { return comboItems; }
        }

        private static void Combo_Format(object sender, ListControlConvertEventArgs e)
        {
            if (e.ListItem is KeyValuePair<string, string> item)
            {
                e.Value = item.Value;
            }
        }

        private void SelectComboValue(ComboBox combo, string key)
        {
            for (int i = 0; i < combo.Items.Count; i++)
            {
                if (combo.Items[i] is KeyValuePair<string, string> item && item.Key == key)
                {
                    combo.SelectedIndex = i;
                    return;
                }
            }
            combo.SelectedIndex = -1;
            if (key != null && combo.DropDownStyle == ComboBoxStyle.DropDown)
            {
                combo.Text = key;
            }
        }

        public void AddChild(IEdenControl child, int tryb)
        {
        }

        public MyForm MyForm
        {
            get { return FindForm() as MyForm; }
        }

        #endregion

        #region Validation

        public bool IsValid
        {
            get { return isValid; }
        }

        /// <summary>
        /// Checks val_not_null, val_regex and val_min_max ('|'-separated minimum and maximum,
        /// either may be empty) as the grid text cells do, and shows the result with the error
        /// mark of the field's painter. A hidden or read-only field is always valid.
        /// </summary>
        public void MyValidate()
        {
            bool good = true;
            string text = (edit is CheckBox || edit is ComboBox ? BindableText : edit.Text).Trim();
            if (Visible && !IsReadOnly)
            {
                if (ColumnParams.ValNotNull && text == "")
                {
                    good = false;
                }
                if (good && text != "" && !String.IsNullOrEmpty(ColumnParams.ValRegex) && !new Regex(ColumnParams.ValRegex).IsMatch(text))
                {
                    good = false;
                }
                decimal value;
                if (good && !String.IsNullOrEmpty(ColumnParams.ValMinMax) && Decimal.TryParse(text, out value))
                {
                    string[] vm = ColumnParams.ValMinMax.Split('|');
                    decimal minValue, maxValue;
                    if (vm.Length > 0 && Decimal.TryParse(vm[0], out minValue) && value < minValue) good = false;
                    if (vm.Length > 1 && Decimal.TryParse(vm[1], out maxValue) && value > maxValue) good = false;
                }
            }
            isValid = good;
            painterBox.IsValid = good;
            Parent?.Invalidate();
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsValid"));
        }

        #endregion

        #region Keys and popups

        private void Edit_KeyDown(object sender, KeyEventArgs e)
        {
            // A window of fields with no grid (whose keys close the others) closes on Escape or F10 as its CloseSpec does.
            if ((e.KeyCode == Keys.Escape || e.KeyCode == Keys.F10) && MyControlPanel is MyControlPanel p && p.Grid == null && p.IsSpec)
            {
                e.Handled = true;
                EdenControlsEventMethods.CloseSpec(p, null);
                return;
            }
            if (e.KeyCode != Keys.F4 || IsReadOnly) return;
            MyForm form = MyForm;
            if (form == null) return;
            switch (ColumnParams.Class)
            {
                case 15:
                    form.MyMonthCalendar?.Init(this);
                    e.Handled = true;
                    break;
                case 16:
                    form.MyTimePicker?.Init(this);
                    e.Handled = true;
                    break;
                case 17:
                    RunKropki();
                    e.Handled = true;
                    break;
                default:
                    if (comboItems.Count > 0 && edit is TextBox)
                    {
                        form.MyListBox?.Init(this);
                        e.Handled = true;
                    }
                    break;
            }
        }

        private void RunKropki()
        {
            if (IsReadOnly || String.IsNullOrEmpty(ClickFun)) return;
            EdenControlsEventMethods.EdenControl_Click(this, EventArgs.Empty);
        }

        public string ClickFun { get; }
        public string ClickPar { get; }
        public ControlParams ControlParams { get; }
        public MyControl MyControl
        {
            get { return DalvofenBuilder.FindTopControl(this, typeof(MyControl)) as MyControl; }
        }
        public MyControlPanel MyControlPanel
        {
            get { return Panel ?? DalvofenBuilder.FindTopControl(this, typeof(MyControlPanel)) as MyControlPanel; }
        }
        public MySplitContainer MySplitContainer
        {
            get { return DalvofenBuilder.FindTopControl(this, typeof(MySplitContainer)) as MySplitContainer; }
        }

        #endregion

        #region Static helpers for scripts

        /// <summary>
        /// Changes the number format of a field (ObjectText with a data type): "decimal" with the
        /// given digits and decimals, "integer" with no decimals.
        /// </summary>
        public static void NumberParam(MyTextBox mtx, string dataType, int prec, int scale)
        {
            mtx.ColumnParams.DataType = dataType;
            mtx.ColumnParams.Prec = (short)prec;
            mtx.ColumnParams.Scale = (short)(dataType == "integer" ? 0 : scale);
            if (mtx.edit is MyNCTextBox number)
            {
                number.Prec = mtx.ColumnParams.Prec;
                number.Scale = mtx.ColumnParams.Scale;
            }
            else if (mtx.edit is TextBox textBox && prec > 0)
            {
                textBox.MaxLength = prec + (scale > 0 ? scale + 2 : 1);
            }
        }

        /// <summary>
        /// Sets a property of the field's editor by name from a script (e.g. "BackColor", "Red" or
        /// "MaxLength", "10"); a name the editor lacks is looked for on the field itself. The text
        /// is converted with the property type's converter.
        /// </summary>
        public static void SetProperty(MyTextBox mtx, string nameProperty, string valueProperty)
        {
            object target = mtx.edit;
            PropertyDescriptor property = TypeDescriptor.GetProperties(target)[nameProperty];
            if (property == null)
            {
                target = mtx;
                property = TypeDescriptor.GetProperties(target)[nameProperty];
            }
            if (property == null || property.IsReadOnly)
            {
                Eden.Src.Gui.Dialogs.Messages.ShowError("Nie znalazlem wlasciwosci " + nameProperty + " obiektu " + mtx.Name, "SetProperty", true);
                return;
            }
            property.SetValue(target, property.Converter.ConvertFromInvariantString(valueProperty));
        }

        #endregion

        string IEdenControl.Name { get { return Name; } set { Name = value; } }
        bool IEdenControl.Enabled { get { return Enabled; } set { Enabled = value; } }
        bool IEdenControl.Visible { get { return Visible; } set { Visible = value; } }
    }
}
