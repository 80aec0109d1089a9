/*
 * Customizes Syncfusion docking: MyDockingManager creates a MyDockHost for each docked control,
 * and that host supplies a MyDockHostController and a MyCaptionPainter. The host sets up the
 * manager and, when an auto-hide animation starts on the panel captioned "Sumy", rebuilds labels
 * that list column captions and their sums, taken from the PANELSUM entry of the panel's filter.
 * The caption painter fills each caption with a gradient, writes a title and draws a small custom
 * button, and pressing that button raises the manager's CustomButtonClicked event. The dispose
 * overrides use reflection on private library members to detach event handlers before the base
 * cleanup runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms;
using System.Windows.Forms;
using System.Drawing;
using Syncfusion.Windows.Forms.Grid;
using System.Collections;

namespace Eden.Src.Gui.Controls.Grid
{
    public class MyDockHost : DockHost
    {
        /// <summary>
        /// Column captions for the sum labels, filled from the fifth comma-separated item of the
        /// PANELSUM filter entry onwards; index j matches valueField[j].
        /// </summary>
        private string[] nameField;

        /// <summary>
        /// Sums for the columns in nameField, in the same order, as computed by FieldPanelSum.
        /// </summary>
        private decimal[] valueField;

        /// <summary>
        /// One font object is shared by every sum label, so it is not disposed along with the
        /// labels.
        /// </summary>
        private readonly Font sumFont = new Font("Tahoma", 9F, FontStyle.Regular);
        

        /// <summary>
        /// Set after a rebuild, so the next animation start only clears it and returns; labels are
        /// rebuilt on at most every other start.
        /// </summary>
        bool open;
        /// <summary>
        /// The settings below change the shared manager each time a host is built, and
        /// AnimationStep is static, so it applies to every DockingManager; each host also adds its
        /// own handler to the manager's AutoHideAnimationStart.
        /// </summary>
        public MyDockHost(DockingManager manager, Control ctrl)
            : base(manager, ctrl)
        {

            manager.HideAutoHiddenControl(true);
           
            manager.AutoHideTabFont = new Font("Verdana", 8F, FontStyle.Regular);
            manager.AutoHideTabHeight = 25;
            manager.CloseEnabled = false;
            manager.DragProviderStyle = Syncfusion.Windows.Forms.Tools.DragProviderStyle.VS2005;
            manager.EnableContextMenu = false;
            manager.MenuButtonEnabled = false;
            manager.VisualStyle = Syncfusion.Windows.Forms.VisualStyle.Default;

            DockingManager.AnimationStep = 50;
            manager.AutoHideAnimationStart += new AutoHideAnimationEventHandler(manager_AutoHideAnimationStart);
        }

        /// <summary>
        /// Makes this host use MyDockHostController in place of the library's default controller.
        /// </summary>
        protected override DockHostController CreateDockHostController(DockingManager dmgr)
        {
            return new MyDockHostController(dmgr, this);
        }
      
       

        /// <summary>
        /// Walks the child controls; for a MyControl whose panel has a grid, the key goes to that
        /// grid and the first such grid decides the result; a panel without a grid is only focused
        /// and the search goes on.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            foreach (Control item in Controls)
            {
                if(item is MyControl)
                    if ((item as MyControl).GrandPanel != null)
                        if (((item as MyControl).GrandPanel as MyControlPanel).Grid != null)
                        {
                            ((item as MyControl).GrandPanel as MyControlPanel).SetGridFocus(false);
                            // The grid's preprocessing decides whether the key was consumed, and
                            // the base key handling is skipped.
                            return ((item as MyControl).GrandPanel as MyControlPanel).Grid.PreProcessMessage(ref msg);
                        }
                        else
                            (item as MyControl).GrandPanel.Focus();
            }
                                       
           
            // Reached only when no child panel had a grid.
            return base.ProcessCmdKey(ref msg, keyData);
        }


        public String[] NameField
        {
            get { return nameField; }
            set { nameField = value; }
        }
        public decimal[] ValueField
        {
            get { return valueField; }
            set { valueField = value; }
        }


        private void manager_AutoHideAnimationStart(object sender, AutoHideAnimationEventArgs arg)
        {
            if (open)
            {
                open = false;
                return;
            }

            // Only the panel whose host text is "Sumy" gets sum labels; the sender is cast to
            // MyDockingManager and its host to MyDockPanel2.
            if ((sender as MyDockingManager).HostControl.Text == "Sumy")
            {
                MyControlPanel panel = ((sender as MyDockingManager).HostControl as Eden.Src.Gui.Controls.MyDockPanel2).Panel;
                if (panel != null)
                {
                    // The labels are drawn on the PictureBox of the control found under this name
                    // beneath the host.
                    Control ct1 = DalvofenBuilder.FindBottomControl((Control)((sender as MyDockingManager).HostControl), "PANELSUM");
                    if (ct1 is MyControlPanel)
                    {
                        MyControlPanel ctrl = (MyControlPanel)ct1;
                      

                        if (ctrl != null)
                        {
                            open = true;
                            // Items 0 to 3 of the comma-separated filter entry are skipped, and
                            // column names start at index 4; an entry of 6 items gives 2 columns,
                            // taken from items 4 and 5.
                            int i = 4;
                            // If no '|'-separated segment contains "PANELSUM", the whole filter is
                            // split by commas instead.
                            String Temp = panel.PanelParams.Filter;
                            for (int j = 0; j < panel.PanelParams.Filter.Split('|').Length; j++)
                            {

                                if (panel.PanelParams.Filter.Split('|')[j].Contains("PANELSUM"))
                                {
                                    Temp = panel.PanelParams.Filter.Split('|')[j];
                                    break;
                                }
                            }
                            int length = Temp.Split(',').Length;
                            if (length > i)
                            {
                              
                                nameField = new string[length - i];
                                for (; i < length; i++)
                                {
                                    String name = Temp.Split(',')[i];
                                   
                                    // The name is used exactly as split, with no trimming, to look
                                    // up the column whose Tekst becomes the caption.
                                    nameField[i - 4] = panel.PanelParams.Columns[name].Tekst;
                                }

                                // FieldPanelSum parses the same filter the same way, so its array
                                // lines up with nameField.
                                valueField = FieldPanelSum(panel);

                                // The labels are copied out before Clear, because Clear only
                                // detaches them; each old label is then disposed so its window
                                // handle is released.
                                List<Control> oldLabels = ctrl.PictureBox.Controls.Cast<Control>().ToList();
                                ctrl.PictureBox.Controls.Clear();
                                foreach (Control oldLabel in oldLabels)
                                    oldLabel.Dispose();
                                
                                for (int j = 0; j < (nameField.Length); j++)
                                {
                                    System.Windows.Forms.Label label = new Label();

                                    label.Font = sumFont;

                                    label.BackColor = System.Drawing.Color.Transparent;

                                    label.Text = nameField[j];
                                    // Rows are 25 px apart from y = 40; for j = 2 the caption sits
                                    // at (40, 90) and the value label at (190, 88), 2 px higher.
                                    label.Location = new Point(40, 40 + (j) * 25);
                                    
                                    ctrl.PictureBox.Controls.Add(label);
                                    
                                   

                                    System.Windows.Forms.Label label2 = new Label();
                                    label2.Font = sumFont;

                                    label2.BackColor = System.Drawing.Color.Transparent;
                                   
                                    // The fraction shows at most two digits and drops trailing
                                    // zeros, because every placeholder in the format is '#'.
                                    label2.Text = valueField[j].ToString("### ### ### ###.##");
                                    label2.Location = new Point(190, 40 + (j) * 25-2);
                                    label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                                    ctrl.PictureBox.Controls.Add(label2);
                                }
                            }
                        }
                    }
                }



            }


        }

        /// <summary>
        /// Returns one sum for each column name from item 4 of the PANELSUM filter entry, or an
        /// empty array when the entry has fewer than 5 items. When the grid has selection ranges,
        /// only rows inside row ranges are added; other range kinds add nothing, and a row in two
        /// ranges is counted twice. With no selection, every record from row 1 to RecordCount is
        /// added. Only cell values that are decimal are counted.
        /// </summary>
        public decimal[] FieldPanelSum(MyControlPanel panel)
        {
                //Sprawdź czy w zakresie filtru istnieje ,PANELSUM
            int i = 4;
            String Temp = panel.PanelParams.Filter;
            for (int j = 0; j < panel.PanelParams.Filter.Split('|').Length; j++)
                        {
                        
                            if (panel.PanelParams.Filter.Split('|')[j].Contains("PANELSUM"))
                            {
                                Temp = panel.PanelParams.Filter.Split('|')[j];
                                break;
                            }
                        }
            int length = Temp.Split(',').Length;
            if (length > i)
            {

                decimal[] tmp = new decimal[length - i];
                decimal tempValue = 0;
                    


                    for (; i < length; i++)
                    {
                        String name = Temp.Split(',')[i];

                        //Sumowanie

                        if (panel.Grid.Selections.Ranges.Count > 0 )
                        {
                            foreach (GridRangeInfo rng in panel.Grid.Selections.Ranges)
                            {
                                if (rng.IsRows)
                                {

                                    for (int j = rng.Top; j <= rng.Bottom; j++)
                                    {


                                        // Grid row indices are turned into binder positions before
                                        // the cell value is read by column name.
                                        int posRow = panel.Grid.Binder.RowIndexToPosition(j);


                                        Object rowValue = panel.ControlPanelController.GetCellValue(posRow, name);

                                        // A decimal value is turned into text and parsed back, so
                                        // a value that fails to parse in the current culture is
                                        // left out of the sum.
                                        if (rowValue is decimal && decimal.TryParse(rowValue.ToString(), out tempValue))
                                            tmp[i - 4] += tempValue;
                                    }
                                }

                            }
                            
                        }
                        else if (panel.Grid.Binder.RecordCount >0)
                        {
                          
                            // Row indices here run from 1 up to RecordCount inclusive.
                            for (int j = 1; j <= panel.Grid.Binder.RecordCount; j++)
                            {

                               
                                int posRow = panel.Grid.Binder.RowIndexToPosition(j);

                               
                                Object rowValue = panel.ControlPanelController.GetCellValue(posRow, name);

                                if (rowValue is decimal && decimal.TryParse(rowValue.ToString(), out tempValue))
                                    tmp[i - 4] += tempValue;
                            }
                            
                        }

                         
                    }
                    

                return tmp;

            }
                // The filter entry has no column items after the first four.
                return new decimal[0];
        }

       

        /// <summary>
        /// Passes the base host's controller to the custom painter so it can reach the host control
        /// and the docking manager.
        /// </summary>
        protected override CaptionPainter CreateCaptionPainter()
        {
            return new MyCaptionPainter(this.dcInternal);
        }
     
    }


    /// <summary>
    /// Caption painter that repaints the caption with a gradient, writes a title and draws a custom
    /// button whose click is raised during painting.
    /// </summary>
    public class MyCaptionPainter : CaptionPainter
    {

        /// <summary>
        /// Tracks the left button between HitTest calls and picks the pushed look for the custom
        /// button.
        /// </summary>
        bool bLBtnDown = false;

        /// <summary>
        /// Latch so that one press of the left button raises CustomButtonClicked only once, however
        /// many paints occur while it is held.
        /// </summary>
        bool bClickRaised = false;

        public MyCaptionPainter(DockHostController dcb) : base(dcb) { }

         

        /// <summary>
        /// Same size as the pin button, placed against the right edge of the host control and 4
        /// px from the top. It is empty when there is no host control.
        /// </summary>
        public Rectangle CustomCaptionButtonRectangle
        {
            get
            {
                Rectangle buttonRect = this.GetButtonImageBounds(CaptionButtonType.Pin);

                Control c = this.dhcOwner.HostControl;
                if (c == null)
                    return Rectangle.Empty;

                return new Rectangle(c.Width - buttonRect.Width - 1, 4, buttonRect.Width, buttonRect.Height);
            }
        }

        public override void PaintCaption(Graphics gph, Pen pen)
        {
            // The base caption and any CaptionPaint handlers are drawn first; the gradient below
            // then covers the whole caption rectangle, painting over what they drew there.
            base.PaintCaption(gph, pen);

            PaintEventArgs ppe = new PaintEventArgs(gph, Rectangle.Empty);
            ((MyDockingManager)this.dhcOwner.DockingManager).OnCaptionPaint(ppe);

            //Wypełenienie zawartości głównego panelu.

            Rectangle rect = this.CaptionRect;

            // The two header gradient colors are used in reverse order, index 1 first and then
            // index 0.
            System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(rect,
                DalvofenPar.GridHeaderDefaultCellGradient.BrushInfo.GradientColors[1],
                DalvofenPar.GridHeaderDefaultCellGradient.BrushInfo.GradientColors[0], System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal);
                

            gph.FillRectangle(brush, rect);
            brush.Dispose();
        
        
            
            
            // For a MyDockPanel host, the title shows the panel's count of selected records.
            if (this.dhcOwner.ParentController.DockingManager.HostControl is MyDockPanel)
            {
                MyControlPanel panel = (this.dhcOwner.ParentController.DockingManager.HostControl as MyDockPanel).Panel;
                gph.DrawString(string.Format("Selekcja - rekordów: {0}  ", panel.ControlPanelController.SelectionRecCount), DalvofenPar.EdenFont, Brushes.Black, 2f, 2f);
                PaintCustomButton(gph, pen);
            }


            // For a MyDockPanel2 host, the title is the host control's text, for example "Sumy".
            if (this.dhcOwner.ParentController.DockingManager.HostControl is MyDockPanel2)
            {
                gph.DrawString(this.dhcOwner.ParentController.HostControl.Text, DalvofenPar.EdenFont, Brushes.Black, 2f, 2f);

                PaintCustomButton(gph, pen);
            }
            
        }
        /// <summary>
        /// Draws three looks: pointer outside gives a flat down arrow, pointer over with the left
        /// button down gives a pushed left arrow, and pointer over without the button gives a
        /// normal right arrow. Any exception, such as one from a missing host control, is caught
        /// and ignored, so painting goes on.
        /// </summary>
        public virtual void PaintCustomButton(Graphics gph, Pen p)
        {
            try
            {
                Rectangle bounds = this.CustomCaptionButtonRectangle;

                // The screen mouse position is converted into host client coordinates so it can be
                // compared with the button rectangle.
                if (this.CustomCaptionButtonRectangle.Contains(this.dhcOwner.HostControl.PointToClient(Control.MousePosition)))
                {
                    if (bLBtnDown)
                    {
                        ControlPaint.DrawScrollButton(gph, bounds, ScrollButton.Left, ButtonState.Pushed);
                     
                    }
                    else
                    {
                        ControlPaint.DrawScrollButton(gph, bounds, ScrollButton.Right, ButtonState.Normal);

                       
                    }
                }
                else
                {
                    ControlPaint.DrawScrollButton(gph, bounds, ScrollButton.Down, ButtonState.Flat); 

                    
                }
                

                // The click is raised from painting, once for each press of the left button held
                // over the button.
                if (this.CustomCaptionButtonRectangle.Contains(this.dhcOwner.HostControl.PointToClient(Control.MousePosition))
                    && Control.MouseButtons == MouseButtons.Left && !bClickRaised)
                {
                    bClickRaised = true;
                    ((MyDockingManager)this.dhcOwner.DockingManager).OnCustomButtonClicked();
                   
                }
                else if (Control.MouseButtons != MouseButtons.Left)
                    bClickRaised = false;
            }
            catch (Exception)
            {

            }
            
        }
        /// <summary>
        /// Records press and release for the pushed look, and always leaves the hit result to the
        /// base painter.
        /// </summary>
        public override Syncfusion.Windows.Forms.Tools.CaptionPainter.CaptionHitTest HitTest(MouseAction action, Point pt)
        {
            if (action == MouseAction.LeftButtonDown)
                bLBtnDown = true;
            if (action == MouseAction.LeftButtonUp)
                bLBtnDown = false;

            return base.HitTest(action, pt);

        }
    }

    /// <summary>
    /// Docking manager that builds the custom host and main form controller and exposes the custom
    /// button and caption paint events.
    /// </summary>
    public class MyDockingManager : DockingManager
    {
        public event EventHandler CustomButtonClicked;

        public event CaptionPaintEventHandler CaptionPaint;

        public MyDockingManager(System.ComponentModel.IContainer ic)
            : base(ic)
        {
        }

        /// <summary>
        /// Makes every docked control use MyDockHost, which brings in the custom controller and
        /// painter.
        /// </summary>
        protected override DockHost CreateDockHost(Control ctrl)
        {
            return new MyDockHost(this, ctrl);
        }
        /// <summary>
        /// Raised by MyCaptionPainter while painting, when the custom button is pressed.
        /// </summary>
        protected internal virtual void OnCustomButtonClicked()
        {
            if (this.CustomButtonClicked != null)
                this.CustomButtonClicked(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raised from PaintCaption with an empty clip rectangle, before the gradient is drawn.
        /// </summary>
        protected internal void OnCaptionPaint(PaintEventArgs cpe)
        {
            if (this.CaptionPaint != null)
                this.CaptionPaint(this, cpe);
        }

       
        protected override void Dispose(bool bdisposing)
        {
            if (bdisposing)
            {

                // Reads the base class's private "subscribed" list by reflection; each entry is
                // itself an ArrayList whose first item is taken as the host control. If the field
                // or list is not found, this step is skipped and only the base dispose runs.
                System.Reflection.FieldInfo finfo = typeof(DockingManager).GetField("subscribed", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

                if (finfo != null)
                {
                    ArrayList list = finfo.GetValue(this) as ArrayList;

                    if (list != null)
                    {
                        // Controls are gathered first and unsubscribed in a second pass, so the
                        // unsubscribe calls do not run while the reflected list is being
                        // enumerated.
                        List<Control> controlsList = new List<Control>();
                        foreach (Object obj in list)
                        {
                            Control c = ((ArrayList)obj)[0] as Control;
                            if (c != null)
                                controlsList.Add(c);
                        }

                        foreach (Control c in controlsList)
                        {
                            // Removes the events this manager had hooked on the control and, going
                            // by the method name, on its children, before the base dispose.
                            this.RecSubscribeHostControlEvents(c, false);
                        }

                    }
                }
            }
            
            base.Dispose(bdisposing);

        }
        protected override MainFormController CreateMainFormController(System.Windows.Forms.ContainerControl hostcontrol)
        {
            
            return new MyMainFormController(this, hostcontrol);
        }
    }
    
    public class MyMainFormController : MainFormController
    {
        public MyMainFormController(DockingManager mgr, ContainerControl host)
            : base(mgr,host)
        {
           
        }
        /// <summary>
        /// On dispose, if a close-tab sender has been recorded, finds its top MyForm and removes
        /// the parent_MouseDown handlers of the four auto-hide tab controls from that form's
        /// MouseDown event.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {

                object sender = EdenControlsEventMethods.CloseTabSender;
                if (sender != null)
                {
                    MyForm form = DalvofenBuilder.FindTopControl(sender, typeof(MyForm)) as MyForm;
                    if (form != null)
                    {
                        // The handler method is private to AHTabControl, so it is found by
                        // reflection.
                        MethodInfo mi = typeof(AHTabControl).GetMethod("parent_MouseDown", BindingFlags.NonPublic | BindingFlags.Instance);

                        UnSubscribeFromMouseDown(ahTabCtrlB, mi, form);
                        UnSubscribeFromMouseDown(ahTabCtrlL, mi, form);
                        UnSubscribeFromMouseDown(ahTabCtrlR, mi, form);
                        UnSubscribeFromMouseDown(ahTabCtrlT, mi, form);
                    }

                }

            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Repeats batches of 128 removals for as long as the form reports that the tab control is
        /// still subscribed, which clears handlers added more than once; a removal with nothing
        /// left to remove has no effect.
        /// </summary>
        private void UnSubscribeFromMouseDown(AHTabControl ahTabControl, MethodInfo mi, MyForm form)
        {
            while (form.IsSubscribedForMouseDown(ahTabControl))
            {

                //128 prób unsubscribe
                for (int i = 0; i < 128; i++)
                {
                    // A new delegate with the same target and method compares equal to the one
                    // that was added, so each -= removes one matching entry.
                    System.Windows.Forms.MouseEventHandler del = Delegate.CreateDelegate(typeof(MouseEventHandler), ahTabControl, mi) as MouseEventHandler;

                    form.MouseDown -= del;
                }
            }

        }

    }
    public class MyDockHostController : DockHostController
    {
        public MyDockHostController(DockingManager dmgr, DockHost host)
            : base(dmgr, host)
        {

        }

        /// <summary>
        /// Base cleanup runs first, and then the manager reference is cleared so this controller no
        /// longer holds the manager.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            base.Dispose(disposing);
            
            if (disposing)
            {
                dockingMgr = null;
            }
        }
    }
}
