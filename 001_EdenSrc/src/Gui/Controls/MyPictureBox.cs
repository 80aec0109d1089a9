/*
 * Paints a picture box either as a list of painter entries or, under a few named parent panels, as
 * a MyGraphHarm chart. The constructor applies PanelParams, styles the box from a built-in
 * background entry, links it to the edit events of any enclosing MyControlPanel, and subscribes to
 * DalvofenCompleted. That handler sets varPaint from the grandparent's type and name. Callers add
 * entries through AddPainter or AddPainterAlg and change them by NameBox, and each changing method
 * sets RefreshAlgor. Each Paint event goes to MyGraphHarm.Harm or to myGraphics according to
 * varPaint.
 */
using Eden.Src.Gui.GDI;
using Eden.Src.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Eden.Src.Gui.Controls
{
    public class MyPictureBox : PictureBox, IEdenControl
    {
        /// <summary>
        /// Selects the paint path: 0 draws the painter list, 101, 102, 103, 111 and 112 draw
        /// MyGraphHarm instead. Set only once DalvofenCompleted has fired.
        /// </summary>
        int varPaint = 0;
        /// <summary>
        /// Children are not tracked, and both arguments are ignored.
        /// </summary>
        public void AddChild(IEdenControl child, int tryb)
        {
        }
        /// <summary>
        /// Null when the box is not on a form or the form is not a MyForm, because of the as cast.
        /// </summary>
        public MyForm MyForm { get { return FindForm() as MyForm; } }

        public string Nr_pracOld { get; set; }
        /// <summary>
        /// Set to true by every method that changes PainterParams except AddPainter, and nothing in
        /// this class sets it back to false.
        /// </summary>
        public bool RefreshAlgor { get; set; }
        public MyGraphHarm MyGraphHarm { get; set; }

        /// <summary>
        /// Background entry drawn before the list on the painter-list path; it is not part of
        /// PainterParams and gets no Id.
        /// </summary>
        private readonly PainterParams painterBox = new PainterParams();

        /// <summary>
        /// Entries are drawn in list order, so later entries paint over earlier ones. NameBox is
        /// the key the edit methods look entries up by.
        /// </summary>
        public List<PainterParams> PainterParams { get; set; } = new List<PainterParams>();

        /// <summary>
        /// Initialised from 150 and 20 passed through LayoutHelper.ScaleWidth and ScaleHeight, and
        /// not read anywhere in this class.
        /// </summary>
        public int X_edit { get; set; } = LayoutHelper.ScaleWidth(150);

        public int Y_edit { get; set; } = LayoutHelper.ScaleHeight(20);

        /// <summary>
        /// When false, edit-mode changes from the control panel are not passed on to the child text
        /// boxes.
        /// </summary>
        public bool EditChanging { get; set; } = true;

        #region Class Init
        public MyPictureBox()
        {

        }
        public MyPictureBox(PanelParams par, Control parent)
        {
            // The box stays hidden while it is set up and is shown again at the end of the
            // constructor.
            Visible = false;
            Text = "";
            Name = "pictureBox";
            Parent = parent;

            // Captures ClientRectangle at this moment, before Init docks and sizes the box. The
            // private myGraphics draws the background with the live ClientRectangle instead, so
            // this stored rectangle is not used there.
            painterBox.RectPaint = ClientRectangle;
            painterBox.BackColor2 = Color.LightBlue;
            painterBox.BackColor1 = Color.LightGray;
            painterBox.TextOnTop = false;
            painterBox.TextLabel = "F5";
            painterBox.FontText = new Font("Tahoma", 8, FontStyle.Regular);
            painterBox.ColorText = Brushes.Blue;
            painterBox.PointText = new PointF(7, 5);
            painterBox.IsValid = true;
            painterBox.IsNotNull = false;
            painterBox.NameBox = "";
            painterBox.IsBox = true;
            painterBox.IsText = false;
            painterBox.Visible = true;
            painterBox.NameBox = "";
            painterBox.Figure = 0;
            painterBox.Angle = 0;

            Init(par);
            // The box, its parent and any enclosing MyControlPanel all take painterBox.BackColor1
            // as their background.
            BackColor = painterBox.BackColor1;
            parent.BackColor = BackColor;
            Paint += MyPictureBox_Paint;
            Resize += MyPictureBox_Resize;
            // The result is used only when it is a MyControlPanel; otherwise the box gets no
            // edit-mode link and no PictureBox registration.
            Control myCP = DalvofenBuilder.FindTopControl(parent, typeof(MyControlPanel));
            if (myCP is MyControlPanel mCP)
            {
                mCP.ControlPanelController.IsEditChanged += MyPictureBox_IsEditChanged;
                myCP.BackColor = BackColor;

                // Only the first picture box built inside a control panel becomes its PictureBox,
                // and later ones leave it unchanged.
                if (mCP.PictureBox == null)
                {
                    mCP.PictureBox = this;
                }
            }
            // Double buffering reduces flicker, since each paint redraws the background gradient
            // and every visible entry.
            DoubleBuffered = true;
            Visible = true; //zaslona	
            BringToFront();

            // The chart choice depends on Parent.Parent, which is only final once the whole form
            // is built, so it waits for DalvofenCompleted.
            DalvofenBuilder.GetInstance.DalvofenCompleted += GetInstance_DalvofenCompleted;
        }
        public void PainterBoxText(string tekst, bool visible)
        {
            painterBox.TextLabel = tekst;
            painterBox.IsText = visible;
        }
        #endregion

        #region 0.ControlPanel dashboard grafik

        /// <summary>
        /// Handles the event once and then unsubscribes, so a later DalvofenCompleted does not pick
        /// the chart again or add this box to ListPictureBox a second time.
        /// </summary>
        private void GetInstance_DalvofenCompleted(object sender, EventArgs e)
        {
            DalvofenBuilder.GetInstance.DalvofenCompleted -= GetInstance_DalvofenCompleted;

            BringToFront();
            // Resets to the painter-list path. It stays 0 when the grandparent is neither type, or
            // when its name matches none of the checked names.
            varPaint = 0;
            // Parent.Parent is tested with is, so a null grandparent skips both branches. Only the
            // MyControlPanel branch adds the box to ListPictureBox.
            if (Parent != null)
            {
                //1
                if (Parent.Parent is MyControlPanel)
                {
                    ((MyControlPanel)Parent.Parent).ListPictureBox.Add(this); //zapisuje w kontenerze

                    // Each name check is a separate if, so the last match decides varPaint and the
                    // MyGraphHarm instance. For example, a grandparent named HR03 gives varPaint
                    // 103 and new MyGraphHarm(this, 103).
                    if (Parent.Parent.Name == "HR05BZ")
                    {
                        varPaint = 101;
                        MyGraphHarm = new MyGraphHarm(this, varPaint);
                    }
                    if (Parent.Parent.Name == "HR04BZ")
                    {
                        varPaint = 102;
                        MyGraphHarm = new MyGraphHarm(this, varPaint);
                    }

                    if (Parent.Parent.Name == "HR03")
                    {
                        varPaint = 103;
                        MyGraphHarm = new MyGraphHarm(this, varPaint);
                    }

                    //new HR05V2BZ
                    if (Parent.Parent.Name == "HR05V2BZ")
                    {
                        varPaint = 111;
                        MyGraphHarm = new MyGraphHarm(this, varPaint);
                    }

                    //new HR04V2BZ
                    if (Parent.Parent.Name == "HR04V2BZ")
                    {
                        varPaint = 112;
                        MyGraphHarm = new MyGraphHarm(this, varPaint);
                    }
                }
                //2
                if (Parent.Parent is MyDockPanel2)
                {
                    // Same name-to-varPaint mapping for a MyDockPanel2 grandparent, without
                    // ListPictureBox registration. The HR05V2BZ test here reads the name four
                    // levels up instead of two.
                    if (Parent.Parent.Name == "HR05BZ")
                    {
                        varPaint = 101;
                        MyGraphHarm = new MyGraphHarm(this, varPaint);
                    }
                    if (Parent.Parent.Name == "HR04BZ")
                    {
                        varPaint = 102;
                        MyGraphHarm = new MyGraphHarm(this, varPaint);
                    }

                    if (Parent.Parent.Name == "HR03")
                    {
                        varPaint = 103;
                        MyGraphHarm = new MyGraphHarm(this, varPaint);
                    }

                    //new HR05V2BZ
                    if (Parent.Parent.Parent.Parent.Name == "HR05V2BZ")
                    {
                        varPaint = 111;
                        MyGraphHarm = new MyGraphHarm(this, varPaint);
                    }
                    //new HR04V2BZ
                    if (Parent.Parent.Name == "HR04V2BZ")
                    {
                        varPaint = 112;
                        MyGraphHarm = new MyGraphHarm(this, varPaint);
                    }
                }
            }
        }

        /// <summary>
        /// Any Dock value other than "Top", including null, docks the box to fill its parent. Top
        /// docking also takes par.Y and par.Height.
        /// </summary>
        public void Init(PanelParams par)
        {
            if (par.Dock == "Top")
            {
                Dock = DockStyle.Top;
                Top = par.Y;
                Height = par.Height;
            }
            else
                Dock = DockStyle.Fill;
        }
        #endregion

        #region 1.Textbox-PictureBox painter parameters
        /// <summary>
        /// Id is the list count before adding: with three entries, the new one gets Id 3 at index
        /// 3. Duplicate NameBox values are allowed here, and RefreshAlgor is not set.
        /// </summary>
        public int AddPainter(PainterParams painter)
        {
            painter.Id = PainterParams.Count;
            PainterParams.Add(painter);

            return painter.Id;
        }
        /// <summary>
        /// After clearing, the next added entry starts again at Id 0.
        /// </summary>
        public void DelPainterAlg()
        {
            PainterParams.Clear();
            RefreshAlgor = true;
        }
        /// <summary>
        /// The first entry with the same NameBox is replaced in place, keeping its old Id and
        /// position. Without a match, the painter is appended with Id equal to the old count.
        /// </summary>
        public int AddPainterAlg(PainterParams painter)
        {
            for (int n = 0; n < PainterParams.Count; n++)
            {
                if (PainterParams[n].NameBox.Equals(painter.NameBox))
                {
                    painter.Id = PainterParams[n].Id;
                    PainterParams[n] = painter; RefreshAlgor = true;
                    return painter.Id;
                }
            }

            painter.Id = PainterParams.Count;
            PainterParams.Add(painter);
            RefreshAlgor = true;
            return painter.Id;
        }
        /// <summary>
        /// Reports on the first entry with this NameBox; an unknown name counts as not hidden and
        /// returns false.
        /// </summary>
        public bool GetHideEdit(string mapping_name)
        {
            for (int n = 0; n < PainterParams.Count; n++)
            {
                if (PainterParams[n].NameBox.Equals(mapping_name))
                {
                    return !PainterParams[n].Visible;
                }
            }

            return false;
        }
        /// <summary>
        /// Unlike TextEdit and TextPoint, this does not stop at the first match and updates every
        /// entry with this NameBox.
        /// </summary>
        public void HideEdit(string mapping_name, bool hide)
        {
            for (int n = 0; n < PainterParams.Count; n++)
            {
                if (PainterParams[n].NameBox.Equals(mapping_name))
                {
                    // Reading, changing and storing the entry back keeps the change in the list
                    // even if PainterParams is a value type.
                    PainterParams pp = PainterParams[n];
                    pp.Visible = !hide;
                    PainterParams[n] = pp;
                    RefreshAlgor = true;
                }
            }
        }
        /// <summary>
        /// Touches only text entries, and each ends up shown or hidden: named ones get !hide, all
        /// others get hide. With hide true, the named text entries are hidden and every other text
        /// entry is shown; with hide false, the reverse.
        /// </summary>
        public void HideEditT(string[] mapping_nameT, bool hide)
        {
            for (int n = 0; n < PainterParams.Count; n++)
            {
                if (PainterParams[n].IsText)
                {
                    PainterParams pp = PainterParams[n];
                    // Every text entry starts at the opposite of the named state, then is flipped
                    // if its name appears in the array.
                    pp.Visible = hide;

                    for (int i = 0; i < mapping_nameT.Length; i++)
                    {
                        if (PainterParams[n].NameBox.Equals(mapping_nameT[i]))
                        {
                            pp.Visible = !hide;
                        }
                    }

                    PainterParams[n] = pp;
                    RefreshAlgor = true;
                }
            }
        }
        /// <summary>
        /// Changes only the first entry with this NameBox; an unknown name changes nothing and
        /// leaves RefreshAlgor untouched.
        /// </summary>
        public void TextEdit(string mapping_name, string tekst)
        {
            for (int n = 0; n < PainterParams.Count; n++)
            {
                if (PainterParams[n].NameBox.Equals(mapping_name))
                {
                    PainterParams pp = PainterParams[n];
                    pp.TextLabel = tekst;
                    PainterParams[n] = pp;
                    RefreshAlgor = true;
                    return;
                }
            }
        }
        /// <summary>
        /// Same lookup as TextEdit. The point becomes the entry's PointText, which is where the
        /// text is drawn.
        /// </summary>
        public void TextPoint(string mapping_name, Point point)
        {
            for (int n = 0; n < PainterParams.Count; n++)
            {
                if (PainterParams[n].NameBox.Equals(mapping_name))
                {
                    PainterParams pp = PainterParams[n];
                    pp.PointText = point;
                    PainterParams[n] = pp;
                    RefreshAlgor = true;
                    return;
                }
            }
        }
        #endregion

        #region 2.Events - Control Panel Edit <=> View Box
        /// <summary>
        /// Reads the new mode from the sending panel's controller and passes it to the public
        /// overload, unless EditChanging is false.
        /// </summary>
        private void MyPictureBox_IsEditChanged(MyControlPanel sender)
        {
            if (EditChanging)
            {
                bool isEdit = sender.ControlPanelController.IsEdit;
                MyPictureBox_IsEditChanged(isEdit);
            }
        }
        /// <summary>
        /// Only direct MyTextBox children are updated. Each one's background depends on whether its
        /// first inner control has focus, so every MyTextBox needs at least one child control.
        /// </summary>
        public void MyPictureBox_IsEditChanged(bool isEdit)
        {
            foreach (Control control in Controls)
            {
                if (control is MyTextBox)
                {
                    (control as MyTextBox).IsEdit = isEdit;
                    (control as MyTextBox).SetBackColor((control as MyTextBox).Controls[0].Focused);
                }
            }
        }
        /// <summary>
        /// Clears the text of the first inner control of each direct MyTextBox child, and leaves
        /// painter entries as they are.
        /// </summary>
        public void MyPictureBox_IsNewEmpty()
        {
            foreach (Control control in Controls)
            {
                if (control is MyTextBox)
                {
                    (control as MyTextBox).Controls[0].Text = string.Empty;
                }
            }
        }
        #endregion

        #region 5.Paint Event - dodawanie grafiki powyżej za tym tekst a poniżej textbox
        /// <summary>
        /// Paints only the first entry whose NameBox equals mappingName, because Find stops once
        /// the predicate returns true; its return value is discarded. A hidden match still returns
        /// true and ends the search with nothing drawn. Unlike the private overload, BackColor1 is
        /// used as given for every VarView.
        /// </summary>
        public void myGraphics(Graphics g, string mappingName)
        {
            PainterParams.Find(p =>
            {
                if (p.NameBox == mappingName)
                {
                    if (p.Visible)
                    {
                        if (p.IsBox)
                        {
                            switch (p.VarView)
                            {
                                case 0:
                                    GlassEffectPainter.PaintGlass0(g, p.RectPaint, p.BackColor1, p.BackColor2, p.Round);
                                    break;
                                case 1:
                                    GlassEffectPainter.PaintGlass1(g, p.RectPaint, p.BackColor1, p.BackColor2, p.Round);
                                    break;
                                case 2:
                                    GlassEffectPainter.PaintGlass2(g, p.RectPaint, p.BackColor1, p.BackColor2, p.Round);
                                    break;
                                case 3:
                                    GlassEffectPainter.PaintGlass3(g, p.RectPaint, p.BackColor1, p.BackColor2, p.Round);
                                    break;
                                case 4:
                                    GlassEffectPainter.PaintGlass4(g, p.RectPaint, p.BackColor1, p.BackColor2, p.Round);
                                    break;
                                case 5:
                                    GlassEffectPainter.PaintGlass5(g, p.RectPaint, p.BackColor1, p.BackColor2, p.Round);
                                    break;
                                case 6:
                                    GlassEffectPainter.PaintGlass6(g, p.RectPaint, p.BackColor1, p.BackColor2, p.Round);
                                    break;
                                case 7:
                                    GlassEffectPainter.PaintGlass7(g, p.RectPaint, p.BackColor1, p.BackColor2, p.Round);
                                    break;
                                default:
                                    GlassEffectPainter.PaintGlass(g, p.RectPaint, p.BackColor1, p.BackColor2, false, this, p.ParentCenter);
                                    break;
                            }
                        }

                        // Figure 1 draws a line from (X, Y) to the point (Width, Height) of
                        // RectPaint, 2 outlines the rectangle, and 3 fills it with ColorText.
                        // Round is the pen width.
                        if (p.Figure > 0)
                        {
                            switch (p.Figure)
                            {
                                case 1:
                                    using (Pen pen = new Pen(p.BackColor1, p.Round))
                                        g.DrawLine(pen, p.RectPaint.X, p.RectPaint.Y, p.RectPaint.Width, p.RectPaint.Height);
                                    break;
                                case 2:
                                    using (Pen pen = new Pen(p.BackColor1, p.Round))
                                        g.DrawRectangle(pen, p.RectPaint.X, p.RectPaint.Y, p.RectPaint.Width, p.RectPaint.Height);
                                    break;
                                case 3:
                                    g.FillRectangle(p.ColorText, p.RectPaint.X, p.RectPaint.Y, p.RectPaint.Width, p.RectPaint.Height);
                                    break;
                                default:
                                    break;
                            }
                        }

                        if (p.IsText)
                        {
                            g.DrawString(p.TextLabel, p.FontText, p.ColorText, p.PointText);
                        }

                        // An entry marked not valid gets a red glyph 20 pixels in from
                        // RectPaint.Right, in place of the MyForm.ImageError picture the private
                        // overload uses.
                        if (!p.IsValid)
                        {
                            using (Font fontV = new Font("Wingdings 2", 12, FontStyle.Bold))
                                g.DrawString(@"V", fontV, Brushes.Red, p.RectPaint.Right - 20, p.RectPaint.Y + 5 - 2);
                        }
                    }

                    return true;
                }
                else
                    return false;
        });
        }
        /// <summary>
        /// Draws the background entry over the whole client area, then each visible entry in list
        /// order: box, figure, text, and finally the error image.
        /// </summary>
        private void myGraphics(Graphics g)
        {
            GlassEffectPainter.PaintGlass(g, ClientRectangle, painterBox.BackColor1, painterBox.BackColor2, true, this, painterBox.ParentCenter);
            if (painterBox.IsText)
            {
                g.DrawString(painterBox.TextLabel, painterBox.FontText, painterBox.ColorText, painterBox.PointText);
            }

            foreach (PainterParams p in PainterParams)
            {
                if (p.Visible)
                {
                    if (p.IsBox)
                    {
                        // VarView 0 and 100 always use this fixed gray instead of the entry's
                        // BackColor1. For example, VarView 3 with a white BackColor1 paints white,
                        // while VarView 0 paints gray (190, 185, 180).
                        Color backColor1 = Color.FromArgb(190, 185, 180);
                        if (p.VarView != 0 && p.VarView != 100)
                        {
                            backColor1 = p.BackColor1;
                        }

                        switch (p.VarView)
                        {
                            case 0:
                                GlassEffectPainter.PaintGlass0(g, p.RectPaint, backColor1, p.BackColor2, p.Round);
                                break;
                            case 1:
                                GlassEffectPainter.PaintGlass1(g, p.RectPaint, backColor1, p.BackColor2, p.Round);
                                break;
                            case 2:
                                GlassEffectPainter.PaintGlass2(g, p.RectPaint, backColor1, p.BackColor2, p.Round);
                                break;
                            case 3:
                                GlassEffectPainter.PaintGlass3(g, p.RectPaint, backColor1, p.BackColor2, p.Round);
                                break;
                            case 4:
                                GlassEffectPainter.PaintGlass4(g, p.RectPaint, backColor1, p.BackColor2, p.Round);
                                break;
                            case 5:
                                GlassEffectPainter.PaintGlass5(g, p.RectPaint, backColor1, p.BackColor2, p.Round);
                                break;
                            case 6:
                                GlassEffectPainter.PaintGlass6(g, p.RectPaint, backColor1, p.BackColor2, p.Round);
                                break;
                            case 7:
                                GlassEffectPainter.PaintGlass7(g, p.RectPaint, backColor1, p.BackColor2, p.Round);
                                break;
                            // 41 is the only numbered style that also receives this control and
                            // ParentCenter. Every unlisted VarView, including 100, falls through
                            // to PaintGlass.
                            case 41:
                                GlassEffectPainter.PaintGlass41(g, p.RectPaint, backColor1, p.BackColor2, p.Round, this, p.ParentCenter);
                                break;
                            default:
                                GlassEffectPainter.PaintGlass(g, p.RectPaint, backColor1, p.BackColor2, false, this, p.ParentCenter);
                                break;
                        }
                    }

                    // Same figure drawing as in the public overload.
                    if (p.Figure > 0)
                    {
                        switch (p.Figure)
                        {
                            case 1:
                                using (Pen pen = new Pen(p.BackColor1, p.Round))
                                    g.DrawLine(pen, p.RectPaint.X, p.RectPaint.Y, p.RectPaint.Width, p.RectPaint.Height);
                                break;
                            case 2:
                                using (Pen pen = new Pen(p.BackColor1, p.Round))
                                    g.DrawRectangle(pen, p.RectPaint.X, p.RectPaint.Y, p.RectPaint.Width, p.RectPaint.Height);
                                break;
                            case 3:
                                g.FillRectangle(p.ColorText, p.RectPaint.X, p.RectPaint.Y, p.RectPaint.Width, p.RectPaint.Height);
                                break;
                            default:
                                break;
                        }
                    }

                    if (p.IsText)
                    {
                        // A null format keeps the default left alignment, while RightAlign makes
                        // PointText the right end of the text.
                        StringFormat format = p.RightAlign ? new StringFormat() { Alignment = StringAlignment.Far } : null;

                        // Labels starting with "NIP:" get a 12 pt bold Verdana font created on
                        // each paint. It is disposed below because it differs from FontText.
                        Font font = p.TextLabel != null && p.TextLabel.StartsWith("NIP:") ? new Font("Verdana", 12, FontStyle.Bold) : p.FontText;

                        if (p.Angle == 0)
                        {
                            g.DrawString(p.TextLabel, font, p.ColorText, p.PointText, format);
                        }
                        else
                        {
                            // For rotated text, the origin moves to PointText, shifted 3 pixels
                            // down when Angle is above 180 and 3 up otherwise. The text is then
                            // drawn at the new origin (0, 0).
                            if (p.Angle > 180)
                            {
                                g.TranslateTransform(p.PointText.X, p.PointText.Y + 3);
                            }
                            else
                            {
                                g.TranslateTransform(p.PointText.X, p.PointText.Y - 3);
                            }

                            g.RotateTransform(p.Angle);
                            g.DrawString(p.TextLabel?.Trim(), font, p.ColorText, 0, 0);
                            // Returning the Graphics to identity makes the following entries draw
                            // unrotated.
                            g.ResetTransform();
                        }

                        if (font != p.FontText)
                        {
                            font.Dispose();
                        }
                    }

                    // The error image sits 22 pixels below RectPaint.Y when TextOnTop is set and 7
                    // pixels below otherwise.
                    if (p.TextOnTop)
                    {
                        if (!p.IsValid)
                        {
                            g.DrawImage(MyForm.ImageError, p.RectPaint.Right - 20 + 1, p.RectPaint.Y + 5 + 17, 13, 13);
                        }
                    }
                    else if (!p.IsValid)
                    {
                        g.DrawImage(MyForm.ImageError, p.RectPaint.Right - 20 + 1, p.RectPaint.Y + 5 + 2, 13, 13);
                    }
                }
            }
        }
        /// <summary>
        /// MyGraphHarm is set only by the DalvofenCompleted handler, together with a non-zero
        /// varPaint. Before that handler runs, varPaint is 0 and the painter list is drawn.
        /// </summary>
        private void MyPictureBox_Paint(object sender, PaintEventArgs e)
        {
            switch (varPaint)
            {
                case 101:
                    MyGraphHarm.Harm(e.Graphics);
                    break;//HR05BZ

                case 102:
                    MyGraphHarm.Harm(e.Graphics);
                    break;

                case 103:
                    MyGraphHarm.Harm(e.Graphics);
                    break;

                case 111:
                    MyGraphHarm.PbGraphics = e.Graphics;
                    MyGraphHarm.Harm(e.Graphics);
                    break;

                case 112:
                    MyGraphHarm.Harm(e.Graphics);
                    break;
                default:
                    myGraphics(e.Graphics); break;
            }
        }

        /// <summary>
        /// Invalidating on resize makes the background gradient, drawn over ClientRectangle,
        /// repaint at the new size.
        /// </summary>
        private void MyPictureBox_Resize(object sender, System.EventArgs e)
        {
            Invalidate();
        }
        #endregion

        #region Wiadomości od Algorytmu Obliczeń

        public void RefreshBladStart(bool start)
        {

        }
        #endregion

        /// <summary>
        /// These explicit IEdenControl members forward to the Control properties of the same name.
        /// </summary>
        string IEdenControl.Name { get => Name; set => Name = value; }
        bool IEdenControl.Enabled { get => Enabled; set => Enabled = value; }
        bool IEdenControl.Visible { get => Visible; set => Visible = value; }
    }
}
