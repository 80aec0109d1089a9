using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Eden.Src.Gui.Controls.Edit
{
    /// <summary>
    /// Field of a LabelBind column: a MyLabel showing the bound value as its Text. It is bound
    /// like an edit field but never edited, and stays out of the panel's BindedControls.
    /// </summary>
    public class MyLabelBinded : MyLabel, IEdenBindable
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public MyControlPanel Panel { get; set; }

        public MyLabelBinded(ColumnParams cp, IEdenControl parent) : base(cp, parent)
        {
            TextAlign = ContentAlignment.MiddleLeft;
            AutoEllipsis = true;
        }

        public string BindableProperty
        {
            get { return "Text"; }
        }

        public string BindableText
        {
            get { return Text; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Text"));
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
