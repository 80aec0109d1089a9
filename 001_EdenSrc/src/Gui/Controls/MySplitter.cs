/*
 * Provides a thin dark-gray Splitter that joins the IEdenControl tree and paints its own frame
 * border. One constructor docks it to a side at a given coordinate. It also waits for the shared
 * DalvofenBuilder to raise DalvofenCompleted, then brings the splitter to the front and
 * unsubscribes. The other constructor reads the dock side and size or position from ControlParams.
 * WndProc intercepts frame painting and draws through a native window DC, which is released after
 * each use.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Eden.Src.Gui.Controls
{
    public class MySplitter : Splitter, IEdenControl
    {
        /// <summary>
        /// Windows message sent when a window's frame (non-client area) has to be painted.
        /// </summary>
        private const Int32 WM_NCPAINT = 0x85;
        #region IEdenControl Members

        /// <summary>
        /// Accepts no children, so the call has no effect.
        /// </summary>
        public void AddChild(IEdenControl child, int tryb)
        {
        }

        public MyForm MyForm
        {
            get
            {
                // Null when the splitter is not placed on a MyForm.
                return this.FindForm() as MyForm;
            }
        }

        /// <summary>
        /// Konstruktor ustawia miejsce w kontenerze gdzie ma siedziec
        /// i jaki ma miec kolor
        /// </summary>
        /// <param name="dock">Sposob dokowania</param>
        /// <param name="left">x</param>
        /// <param name="top">y</param>
        public MySplitter(DockStyle dock, int left, int top)
        {
            // MinExtra keeps at least 3 pixels for the undocked area of the container, and MinSize
            // at least 2 for the docked control.
            this.MinExtra = 3;
            this.MinSize = 2;

            // Left and Right take the x coordinate, Top and Bottom the y; other styles such as
            // Fill set neither.
            switch (dock)
            {
                case DockStyle.Left:
                    this.Left = left;
                    break;
                case DockStyle.Top:
                    this.Top = top;
                    break;
                case DockStyle.Right:
                    this.Left = left;
                    break;
                case DockStyle.Bottom:
                    this.Top = top;
                    break;
            }

            this.Dock = dock;
            this.BackColor = Color.DarkGray;

            // The builder is a shared instance, so the splitter stays referenced by it until the
            // handler removes itself.
            DalvofenBuilder.GetInstance.DalvofenCompleted += new EventHandler(MySplitter_GetInstance_DalvofenCompleted);
            
        }
        public MySplitter(ControlParams par, IEdenControl parent)
        {
            this.MinExtra = 3;
            this.MinSize = 2;
            this.Dock = DockStyle.Left;
            // These defaults apply before the switch; when VarCtrl matches no case, the default
            // branch still replaces the dock with Fill.
            this.Left = 800;
            int i;
            switch (par.VarCtrl)
            {
                case (int)MySplitterType.Left:
                    this.Dock = DockStyle.Left;
                    // ClickPar holds the number as text: "150" gives 150, while "abc" or an empty
                    // string gives 300.
                    if (!Int32.TryParse(par.ClickPar, out i))
                        i = 300;
                    this.Left = i;
                    break;

                case (int)MySplitterType.Top:
                    this.Dock = DockStyle.Top;
                    if (!Int32.TryParse(par.ClickPar, out i))
                        i = 300;
                    this.Top = i;
                    break;

                case (int)MySplitterType.Right:
                    this.Dock = DockStyle.Right;
                    if (!Int32.TryParse(par.ClickPar, out i))
                        i = 300;
                    // For Right and Bottom the value becomes Width or Height rather than a
                    // coordinate, because the docked edge already fixes the position.
                    this.Width = i;
                    break;

                case (int)MySplitterType.Bottom:
                    this.Dock = DockStyle.Bottom;
                    if (!Int32.TryParse(par.ClickPar, out i))
                        i = 300;
                    this.Height = i;
                    break;
                default:
                    this.Dock = DockStyle.Fill;
                    break;
            }
        }

        void MySplitter_GetInstance_DalvofenCompleted(object sender, EventArgs e)
        {
            // Unsubscribes first so the handler runs once per splitter and the shared builder
            // drops its reference.
            DalvofenBuilder.GetInstance.DalvofenCompleted -= MySplitter_GetInstance_DalvofenCompleted;            
            this.BringToFront();
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_NCPAINT)
            {
                // Default frame painting runs first so the border is drawn over it, not under it.
                base.WndProc(ref m);
                IntPtr hdc = Utils.NativeMethods.GetWindowDC(m.HWnd);
                Graphics g = Graphics.FromHdc(hdc);

                // The window DC covers the whole window including its frame, so the rectangle
                // starts at 0,0 in window coordinates.
                ControlPaint.DrawBorder(g, new Rectangle(0, 0, this.Width, this.Height), Color.DarkGray, ButtonBorderStyle.Solid);

                // The Graphics wraps the DC, so it is disposed before the DC obtained by
                // GetWindowDC is handed back with ReleaseDC.
                g.Dispose();
                Utils.NativeMethods.ReleaseDC(m.HWnd, hdc);
                // A zero result tells Windows that WM_NCPAINT was handled.
                m.Result = IntPtr.Zero;
            }
            else
            {
                base.WndProc(ref m);
            }           
        }
        #endregion
        #region IEdenControl Members

        string IEdenControl.Name
        {
            get
            {
                return this.Name;
            }
            set
            {
                this.Name = value;
            }
        }

        bool IEdenControl.Enabled
        {
            get
            {
                return this.Enabled;
            }
            set
            {
                this.Enabled = value;
            }
        }

        bool IEdenControl.Visible
        {
            get
            {
                return this.Visible;
            }
            set
            {
                this.Visible = value;
            }
        }           
        #endregion
    }
}
