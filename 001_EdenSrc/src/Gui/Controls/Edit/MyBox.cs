namespace Eden.Src.Gui.Controls.Edit
{
    /// <summary>
    /// Frame of a Box column: the painted box with the column text as its caption, grouping the
    /// fields drawn over it. The label itself shows nothing.
    /// </summary>
    public class MyBox : MyLabel, IEdenControl
    {
        public MyBox(ColumnParams cp, IEdenControl parent) : base(cp, parent)
        {
        }

        /// <summary>
        /// The box lies under the fields it frames, so it goes to the back of its picture box.
        /// </summary>
        protected override void OnParentChanged(System.EventArgs e)
        {
            base.OnParentChanged(e);
            SendToBack();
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
