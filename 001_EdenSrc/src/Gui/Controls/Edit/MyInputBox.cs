using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Eden.Src.Utils;

namespace Eden.Src.Gui.Dialogs
{
    /// <summary>
    /// The input box of a form (MyForm.MyIB), reused on every call. MyIB asks for one or more
    /// values in a modal window: className, prompt, defaultValue and select hold one entry per
    /// field, joined by "|@|". The answer is the values joined the same way, or "Cancel".
    /// </summary>
    public class MyInputBox : Form
    {
        public const string Separator = "|@|";
        private static readonly string[] SeparatorArray = { Separator };

        private readonly MyForm owner;
        private readonly Panel fields = new Panel();
        private readonly Button ok = new Button();
        private readonly Button cancel = new Button();
        private readonly List<MyTextBox> boxes = new List<MyTextBox>();
        private bool readOnly;

        public MyInputBox(MyForm owner)
        {
            this.owner = owner;
            Name = "MyInputBox";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            KeyPreview = true;
            Font = LayoutHelper.Scale(DalvofenPar.EdenFont);
            Text = "Eden";

            fields.Dock = DockStyle.Fill;
            fields.AutoScroll = true;
            var buttons = new FlowLayoutPanel
            {
                Dock = DockStyle.Bottom,
                FlowDirection = FlowDirection.RightToLeft,
                Height = LayoutHelper.ScaleHeight(36),
                Padding = new Padding(4)
            };
            cancel.Text = "Anuluj";
            cancel.DialogResult = DialogResult.Cancel;
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(fields);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// Read-only mode for the next calls: the values are shown but cannot be changed
        /// (MultiBoxX view of a grid cell that is not in edit).
        /// </summary>
        public void ReadonlyIB(bool readOnly)
        {
            this.readOnly = readOnly;
        }

        /// <summary>
        /// Shows the fields and returns what was entered. Field classes: TextBox, MultiBoxX (a
        /// large multi-line text whose caption is select), Currency (select "." a decimal number,
        /// digits a whole number of any length), ComboBox (select is the query of
        /// "v" values and "k" texts; the default picks by value or by the start of the text),
        /// CheckBox and DateTimePicker. A prompt asking for a password ("hasł") masks the text.
        /// </summary>
        public string MyIB(object sender, string className, string prompt, string defaultValue, string select)
        {
            string[] classes = (className ?? "TextBox").Split(SeparatorArray, StringSplitOptions.None);
            string[] prompts = Split(prompt, classes.Length);
            string[] defaults = Split(defaultValue, classes.Length);
            string[] selects = Split(select, classes.Length);

            // The fields of the previous call are dropped; the box itself is reused.
            while (fields.Controls.Count > 0) fields.Controls[0].Dispose();
            boxes.Clear();

            int width = LayoutHelper.ScaleWidth(420);
            int y = LayoutHelper.ScaleHeight(8);
            for (int i = 0; i < classes.Length; i++)
            {
                bool multi = classes[i] == "MultiBoxX";
                string caption = multi ? selects[i] : prompts[i];
                var label = new Label
                {
                    Text = caption,
                    Location = new Point(LayoutHelper.ScaleWidth(8), y),
                    AutoSize = false,
                    Size = new Size(width - LayoutHelper.ScaleWidth(16), LayoutHelper.ScaleHeight(18) * Math.Max(1, (caption ?? "").Split('\n').Length))
                };
                fields.Controls.Add(label);
                y += label.Height + LayoutHelper.ScaleHeight(2);

                var cp = new ColumnParams
                {
                    MappingName = "ib" + i,
                    Tekst = caption,
                    X = (short)LayoutHelper.ScaleWidth(8),
                    Y = (short)y,
                    Width = (short)(width - LayoutHelper.ScaleWidth(16)),
                    Height = (short)(multi ? LayoutHelper.ScaleHeight(240) : LayoutHelper.ScaleHeight(22)),
                    ClassName = classes[i],
                    Class = ClassOf(classes[i]),
                    Enabled = true,
                    CbEditable = false,
                    ValMinMax = "",
                    ValRegex = "",
                    UpperLower = "",
                    Prec = -1,
                    Scale = -1
                };
                if (cp.Class == 18)
                {
                    // A decimal point as the select gives a decimal amount; digits (KS04IMP's "1" by its table number, 243 late
                    // in a year) or none, a whole number of any length (a year, a month).
                    cp.Prec = 12;
                    cp.Scale = (short)(selects[i] == "" || short.TryParse(selects[i], out _) ? 0 : 2);
                }
                var box = new MyTextBox(cp, null);
                if (cp.Class == 14) box.SetDataCombo(owner.RegexReplace(selects[i]));
                box.IsEdit = true;
                box.ReadOnly2 = readOnly;
                SetDefault(box, defaults[i]);
                if (box.Controls[0] is TextBox textBox && (prompts[i] ?? "").ToLower().Contains("hasł"))
                {
                    textBox.UseSystemPasswordChar = true;
                }
                fields.Controls.Add(box);
                boxes.Add(box);
                y += box.Height + LayoutHelper.ScaleHeight(8);
            }

            ClientSize = new Size(width, Math.Min(y, LayoutHelper.ScaleHeight(600)) + LayoutHelper.ScaleHeight(36));
            if (boxes.Count > 0)
            {
                ActiveControl = boxes[0].Controls[0];
            }

            IWin32Window parent = owner != null && owner.Visible ? owner : null;
            DialogResult result = parent == null ? ShowDialog() : ShowDialog(parent);
            if (result != DialogResult.OK)
            {
                return "Cancel";
            }
            var values = new List<string>();
            foreach (var box in boxes)
            {
                values.Add(box.Controls[0] is CheckBox || box.Controls[0] is ComboBox ? box.BindableText : box.Controls[0].Text);
            }
            return String.Join(Separator, values);
        }

        private static string[] Split(string text, int count)
        {
            string[] parts = (text ?? "").Split(SeparatorArray, StringSplitOptions.None);
            if (parts.Length >= count) return parts;
            Array.Resize(ref parts, count);
            for (int i = 0; i < count; i++) parts[i] = parts[i] ?? "";
            return parts;
        }

        private static int ClassOf(string className)
        {
            switch (className)
            {
                case "CheckBox": return 13;
                case "ComboBox": return 14;
                case "DateTimePicker": return 15;
                case "TimePicker": return 16;
                case "Currency": return 18;
                default: return 11;
            }
        }

        private static void SetDefault(MyTextBox box, string value)
        {
            if (box.Controls[0] is ComboBox)
            {
                foreach (var item in box.ComboItems)
                {
                    if (item.Key == value || (value != "" && item.Value.StartsWith(value)))
                    {
                        box.Value = item.Key;
                        return;
                    }
                }
                return;
            }
            if (box.Controls[0] is CheckBox checkBox)
            {
                checkBox.Checked = value == "1" || string.Equals(value, "true", StringComparison.OrdinalIgnoreCase);
                return;
            }
            box.Controls[0].Text = value;
        }
    }
}
