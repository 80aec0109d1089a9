using System;
using System.Windows.Forms;

namespace Eden.Src.Gui.Controls.Grid
{
    /// <summary>
    /// Base of a grid cell's drop-down picker (KontoBase): the picker works on the cell's text,
    /// and its OK and Cancel buttons raise DropDownBaseSave and DropDownBaseCancel, on which the
    /// cell closes the drop-down, keeping or dropping the picked value.
    /// </summary>
    public abstract class DropDownBase : UserControl
    {
        /// <summary>Set when the picker's list was (re)filled for the current text.</summary>
        protected bool changed;

        public event EventHandler DropDownBaseSave;

        public event EventHandler DropDownBaseCancel;

        /// <summary>Takes the cell's text.</summary>
        public abstract void SetValuesFromString(string s);

        /// <summary>The value to write back into the cell.</summary>
        public abstract string GetValuesToString();

        protected void buttonOK_Click(object sender, EventArgs e)
        {
            DropDownBaseSave?.Invoke(this, e);
        }

        protected void buttonCancel_Click(object sender, EventArgs e)
        {
            DropDownBaseCancel?.Invoke(this, e);
        }
    }
}
