using System.Drawing;
using System.Windows.Forms;
using Eden.Src.Utils;

namespace Eden.Src.Gui.Controls
{
    /// <summary>
    /// Plain frame with the column text as title, drawn behind the fields of a panel; it holds
    /// no value and is not bound.
    /// </summary>
    public class MyGroupBoxStatic : GroupBox
    {
        public MyGroupBoxStatic(ColumnParams cp)
        {
            Name = cp.MappingName;
            Text = cp.Tekst;
            Location = new Point(cp.X, cp.Y);
            Size = new Size(cp.Width, cp.Height);
            BackColor = Color.Transparent;
            Font = LayoutHelper.Scale(DalvofenPar.EdenFont);
        }

        protected override void OnParentChanged(System.EventArgs e)
        {
            base.OnParentChanged(e);
            SendToBack();
        }
    }
}
