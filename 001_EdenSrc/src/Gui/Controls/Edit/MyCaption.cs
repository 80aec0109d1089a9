namespace Eden.Src.Gui.Controls.Edit
{
    /// <summary>
    /// Caption of a Caption column: the column text painted on the picture box with no frame.
    /// </summary>
    public class MyCaption : MyLabel, IEdenControl
    {
        public MyCaption(ColumnParams cp, IEdenControl parent) : base(cp, parent)
        {
            painterBox.IsBox = false;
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
