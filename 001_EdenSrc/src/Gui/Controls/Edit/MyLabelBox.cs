using System.Drawing;

namespace Eden.Src.Gui.Controls.Edit
{
    /// <summary>
    /// Read-only field of a LabelBox column: a MyLabel whose own Text shows the value (bound to
    /// "Text" by the builder) inside the painted caption box.
    /// </summary>
    public class MyLabelBox : MyLabel, IEdenControl
    {
        public MyControlPanel Panel { get; set; }

        public MyLabelBox(ColumnParams cp, IEdenControl parent) : base(cp, parent)
        {
            TextAlign = ContentAlignment.MiddleLeft;
            AutoEllipsis = true;
        }

        public void AddChild(IEdenControl child, int tryb)
        {
        }

        public MyForm MyForm
        {
            get { return FindForm() as MyForm; }
        }
    }
}
