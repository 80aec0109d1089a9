using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Eden.Src.Sql;
using Eden.Src.Utils;

namespace Eden.Src.Gui.Controls
{
    /// <summary>
    /// Option field of a GroupBox column: one MyRadiobutton per row of the column's cb_select
    /// (value "v", text "k"), stacked down the box, or side by side when the box is too low for
    /// that. The checked button is kept in Tag by the buttons; Value is its value.
    /// </summary>
    public class MyGroupBox : GroupBox, IEdenBindable
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler ValueChanged;

        public ColumnParams ColumnParams { get; }
        public MyControlPanel Panel { get; set; }

        public MyGroupBox(ColumnParams cp, IEdenControl parent)
        {
            ColumnParams = cp;
            Name = cp.MappingName;
            Text = cp.Tekst;
            Location = new Point(cp.X, cp.Y);
            Size = new Size(cp.Width == 0 ? LayoutHelper.ScaleWidth(120) : cp.Width, cp.Height == 0 ? LayoutHelper.ScaleHeight(60) : cp.Height);
            BackColor = Color.Transparent;
            Font = LayoutHelper.Scale(DalvofenPar.EdenFont);
            if (!String.IsNullOrEmpty(cp.CbSelect))
            {
                try
                {
                    AddOptions(cp.CbSelect);
                }
                catch (Exception e)
                {
                    Dialogs.Messages.ShowError("Błąd w wypełnianiu opcji pola " + cp.MappingName, e, true);
                }
            }
        }

        private void AddOptions(string select)
        {
            var options = new List<KeyValuePair<string, string>>();
            using (IDbCommand command = DbFactory.GetCommand(select))
            using (IDataReader dr = command.ExecuteReader())
            {
                while (dr.Read())
                {
                    options.Add(dr.FieldCount > 1
                        ? new KeyValuePair<string, string>(dr["v"].ToString(), dr["k"].ToString())
                        : new KeyValuePair<string, string>(dr[0].ToString(), dr[0].ToString()));
                }
            }
            if (options.Count == 0) return;
            int rowHeight = LayoutHelper.ScaleHeight(20);
            int top = LayoutHelper.ScaleHeight(16);
            bool vertical = Height >= top + options.Count * rowHeight;
            int columnWidth = vertical ? Width - 12 : (Width - 12) / options.Count;
            for (int i = 0; i < options.Count; i++)
            {
                var button = new MyRadiobutton(options[i].Key)
                {
                    Name = Name + "_" + i,
                    Text = options[i].Value,
                    Location = vertical ? new Point(6, top + i * rowHeight) : new Point(6 + i * columnWidth, top),
                    Size = new Size(columnWidth, rowHeight)
                };
                Controls.Add(button);
            }
        }

        /// <summary>
        /// The value of the checked option; DBNull when none is checked. Setting a value no option
        /// holds clears the choice.
        /// </summary>
        [Bindable(true)]
        public object Value
        {
            get
            {
                var button = Tag as MyRadiobutton;
                return button != null && button.Checked ? button.Value : DBNull.Value;
            }
            set
            {
                string text = value == null || value == DBNull.Value ? null : value.ToString();
                foreach (Control control in Controls)
                {
                    if (control is MyRadiobutton button)
                    {
                        button.Checked = text != null && Convert.ToString(button.Value) == text;
                    }
                }
            }
        }

        /// <summary>
        /// Called by the option buttons when the choice changes.
        /// </summary>
        public void NotifyChanged()
        {
            ValueChanged?.Invoke(this, EventArgs.Empty);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Value"));
        }

        public string BindableProperty
        {
            get { return "Value"; }
        }

        public string BindableText
        {
            get { return Convert.ToString(Value); }
        }

        public void AddChild(IEdenControl child, int tryb)
        {
            if (child is Control) Controls.Add(child as Control);
        }

        public MyForm MyForm
        {
            get { return FindForm() as MyForm; }
        }
    }
}
