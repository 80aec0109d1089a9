/*
 * Renders a drop-down cell for a date range. The drop-down holds one panel with an OK toolbar
 * above two MyGridBetMonthCalendar controls placed side by side and named "MC1" and "MC2".
 * Pressing OK here, or double-click or Return in either calendar, writes "start1|start2" into the
 * cell text box and closes the popup. While editing, the text is kept to a single '|' separator.
 * The drop-down is sized to fit both calendars plus the toolbar.
 */
using System.Windows.Forms;
using Eden.Src.Gui.Controls.ToolStrip;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace Eden.Src.Gui.Controls.Grid
{
    public class MyGridBetweenSelDateTimePickerCellRenderer : GridDropDownCellRenderer
    {
        /// <summary>
        /// Built once per renderer and added to the drop-down container when that container is
        /// initialized.
        /// </summary>
        private readonly Panel panel;
        private readonly MyGridBetMonthCalendar mc1;
        private readonly MyGridBetMonthCalendar mc2;
        private readonly MyToolStrip ts;
        private readonly ToolStripButton tb;

        public MyGridBetweenSelDateTimePickerCellRenderer(GridControlBase grid, GridCellModelBase cellModel)
            : base(grid, cellModel)
        {
            DropDownPart = new GridDropDownCellImp(this);
            DropDownButton = new MyGridCellButton(this);
            panel = new Panel() { BackColor = System.Drawing.Color.Black, Size = new System.Drawing.Size(644, 280), BorderStyle = BorderStyle.FixedSingle };
            ts = new MyToolStrip();
            tb = new ToolStripButton(){Text = "OK", Image = DalvofenPar.GetImage("apply")};
            tb.Click += TbClick;
            ts.Items.Add(tb);
            mc1 = new MyGridBetMonthCalendar(this) { Name = "MC1", BackColor = System.Drawing.Color.WhiteSmoke, ForeColor = System.Drawing.Color.Black, Top = ts.Height};
            // mc2 sits to the right of mc1; the names MC1 and MC2 are how MyGridBetMonthCalendar
            // finds both calendars.
            mc2 = new MyGridBetMonthCalendar(this) { Name = "MC2", BackColor = System.Drawing.Color.WhiteSmoke, ForeColor = System.Drawing.Color.Black, Top = ts.Height, Left = mc1.Width};

            panel.Controls.Add(ts);
            panel.Controls.Add(mc1);
            panel.Controls.Add(mc2);
        }

        private void TbClick(object sender, System.EventArgs e)
        {
            TextBox.Text = mc1.SelectionStart.ToShortDateString() + "|" + mc2.SelectionStart.ToShortDateString();
            DropDownContainer.HidePopup();
        }

        /// <summary>
        /// Keeps one bar in the edited text. "a" becomes "a|" with the caret before the bar, "a|b|"
        /// drops the trailing bar to give "a|b", and "a|b|c" loses its second bar to give "a|bc".
        /// Only the second bar is removed per call.
        /// </summary>
        protected override void OnSetControlText(string text)
        {
            base.OnSetControlText(text);
            if (!text.Contains("|"))
            {
                TextBox.Text = text + "|";
                TextBox.SelectionStart = text.Length;
            }
            else
            {
                int i = text.IndexOf("|");
                int j = text.IndexOf("|", i + 1);
                if (j > -1)
                {
                    if (j == text.Length - 1)
                    {
                        TextBox.Text = text.Substring(0, j);
                    }
                    else
                    {
                        string a = text.Substring(0, j);
                        string b = text.Substring(j + 1);
                        TextBox.Text = a + b;
                    }
                }
            }
        }

        protected override void OnInitialize(int rowIndex, int colIndex)
        {
            base.OnInitialize(rowIndex, colIndex);
            // On a MyGridDataBoundGrid, editing starts only when its panel controller is in edit
            // mode; other grids always begin editing.
            if (Grid is MyGridDataBoundGrid)
            {
                if ((Grid as MyGridDataBoundGrid).Panel.ControlPanelController.IsEdit)
                    Grid.CurrentCell.BeginEdit();
            }
            else
                Grid.CurrentCell.BeginEdit();
        }

        protected override void InitializeDropDownContainer()
        {
            base.InitializeDropDownContainer();

            if (DropDownContainer != null)
                DropDownContainer.Controls.Add(panel);
        }

        protected override void OnBeginEdit()
        {
            base.OnBeginEdit();
            TextBox.SelectAll();
        }

        public override void DropDownContainerShowingDropDown(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Requests room for two calendars plus the toolbar, with 2 pixels spare each way; a
            // 200×150 calendar and a 25-pixel toolbar ask for 402×177. Handlers of
            // CurrentCellShowingDropDown may change that size or cancel the drop-down.
            System.Drawing.Size size = MyGridDeklaracjeCellRenderer.CalendarControlSize;
            GridCurrentCellShowingDropDownEventArgs args = new GridCurrentCellShowingDropDownEventArgs(new System.Drawing.Size(size.Width * 2 + 2, size.Height+ts.Height+2));

            Grid.RaiseCurrentCellShowingDropDown(args);
            if (args.Cancel)
                e.Cancel = true;
            else
                DropDownContainer.Size = args.Size;
            // Keeps mc2 directly right of mc1 before showing; DropDownContainerShowedDropDown
            // repeats this and then gives mc1 focus.
            mc2.Left = mc1.Width;
        }

        public override void DropDownContainerShowedDropDown(object sender, System.EventArgs e)
        {
            base.DropDownContainerShowedDropDown(sender, e);
            mc2.Left = mc1.Width;
            mc1.Focus();
        }

        /// <summary>
        /// Any text is accepted as valid.
        /// </summary>
        public override bool ValidateString(string text)
        {
            return true;
        }
    }
}
