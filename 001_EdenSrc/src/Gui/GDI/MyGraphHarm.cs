/*
 * Paints a one-month working-time calendar through Harm(Graphics) and keeps editable per-day boxes
 * on the picture box in step with a bound data panel. The constructor picks one of five layouts
 * from varPaint (101, 102, 103, 111, 112), hooks the panel's position change and a year-month
 * combo, builds a 6×7 grid of cell origins, then calls HarmRokMc. HarmRokMc lays the day boxes
 * onto that grid, reads each day's status from ka_statd and calls ObliczHarm, which copies totals
 * and per-day flags from the current row into fields that Harm draws. BindingSourcePositionChanged
 * clears those fields when the row changes. HarmNowy, HarmRefresh and HarmUpdate write rows and
 * call database functions keyed by the last loaded year and month (oldRokKal, oldMcKal).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;
using Eden.Src.Utils;
using Eden.Src.Utils.Controller;

namespace Eden.Src.Gui.GDI
{
    public class MyGraphHarm {
        #region Lines
        /// <summary>
        /// Every gradient fill below shades top to bottom, and every framed rectangle uses the same
        /// bumped 3D border.
        /// </summary>
        const LinearGradientMode Lgm = LinearGradientMode.Vertical;
        const Border3DStyle B3Dstyle = Border3DStyle.Bump;
        /// <summary>
        /// dayWeek is the weekday of the 1st, with Monday as 1 and Sunday as 7, and dayMonth is the
        /// month's length. Day d sits in grid cell d + dayWeek - 2. For example, a month starting
        /// on a Wednesday (3) puts the 1st in cell 2, the third column.
        /// </summary>
        int dayWeek;
        int dayMonth;
        /// <summary>
        /// dFirma and mFirma come from the d_firma and m_firma cells, and mPrznad from m_prznad;
        /// minute values are drawn as hours:minutes using /60 and %60.
        /// </summary>
        int dFirma;
        int mFirma;
        int mPrznad;
        /// <summary>
        /// Picture box holding the pdzN, ndzN, odzN, ddzN and premia child controls that this class
        /// styles and positions. Each of them carries its edit TextBox as Controls[0].
        /// </summary>
        readonly MyPictureBox pb;
        /// <summary>
        /// One color per day of the month, index 0 being the 1st, rebuilt by ObliczHarm from kolor.
        /// A day whose kolor value is outside 0 to 3 and is not caught by the absence check keeps
        /// its earlier color.
        /// </summary>
        public Color[] HarmKolor { get; set; }
        /// <summary>
        /// Gradient pairs with the light color on top and the dark below. XX is used for empty
        /// cells and the title strip, Ro for status 1, So for status 2 and Nd for status 3. DT is
        /// used for the weekday header and the bottom strip, and ZZ for days shaded as absent.
        /// </summary>
        readonly Color colorXX1 = Color.FromArgb(250,246,240);
        readonly Color colorXX2 = Color.FromArgb(200,196,190);
        readonly Color colorRo1 = Color.FromArgb(225,220,190);
        readonly Color colorRo2 = Color.FromArgb(125,120,90);
        readonly Color colorSo1 = Color.FromArgb(220,235,170);
        readonly Color colorSo2 = Color.FromArgb(120,135,70);
        readonly Color colorNd1 = Color.FromArgb(255,210,200);
        readonly Color colorNd2 = Color.FromArgb(155,110,100);
        readonly Color colorDT1 = Color.FromArgb(240,236,220);
        readonly Color colorDT2 = Color.FromArgb(236,220,160);
        readonly Color colorZZ1 = Color.FromArgb(230,176,210);
        readonly Color colorZZ2 = Color.FromArgb(230,176,150);
        /// <summary>
        /// Top-left pixel of each of the 42 grid cells (6 week rows × 7 columns, Monday first),
        /// filled once in the constructor.
        /// </summary>
        readonly Int32[] xLocation = new Int32[42];
        readonly Int32[] yLocation = new Int32[42];
        /// <summary>
        /// font1/brush1 draw labels, font2/brush2 draw in red the difference when the Firma and
        /// Harmonogram totals differ, and font3/brush3 draw the totals in bold.
        /// </summary>
        readonly Font font1 = LayoutHelper.Scale(new Font("Verdana",10F,FontStyle.Regular));
        readonly Brush brush1 = Brushes.Black;
        readonly Font font2 = LayoutHelper.Scale(new Font("Verdana",10F,FontStyle.Regular));
        readonly Brush brush2 = Brushes.Red;
        readonly Font font3 = LayoutHelper.Scale(new Font("Verdana",10F,FontStyle.Bold));
        readonly Brush brush3 = Brushes.Black;
        public Graphics PbGraphics { get; set; }
        /// <summary>
        /// Per grid cell, dayKalen holds the day of the month, or 0 for a blank cell. colorKalen
        /// holds 0 for blank, 1 for weekdays, 2 for the Saturday column and 3 for the Sunday
        /// column, unless a ka_statd row supplies that day's status.
        /// </summary>
        readonly Int32[] dayKalen = new Int32[42];
        readonly Int32[] colorKalen = new Int32[42];
        /// <summary>
        /// Minute totals summed from the analit cell in ObliczHarm; they are listed beside the grid
        /// by layouts 111 and 112.
        /// </summary>
        int mPraca;
        int mNadl;
        int mSpoz;
        int mWypr;
        int mDyzur;

        int mPracaSw;
        int mNoc;
        /// <summary>
        /// Day and minute counts read from the rhdni, rhmin, rkdni, rkmin, rkod_dni and rkod_min
        /// cells. The rkod pair is the Harmonogram total shown in the header.
        /// </summary>
        int rhdni;
        int rhmin;
        int rkdni;
        int rkmin;
        int rkoddni;
        int rkodmin;
        /// <summary>
        /// m_firma_etat is the Firma minute total drawn in the header; Harm sets it from m_nom,
        /// which ObliczHarm reads from the m_nom cell.
        /// </summary>
        int m_firma_etat;
        decimal etatnomD;
        int m_nom;
        /// <summary>
        /// Cell size in pixels, scaled by LayoutHelper. Layouts 111 and 112 replace it inside the
        /// constructor, which a readonly field allows, and this must happen before the grid origins
        /// are computed.
        /// </summary>
        readonly int xSize = LayoutHelper.ScaleWidth(86);
        readonly int ySize = LayoutHelper.ScaleHeight(40);
        /// <summary>
        /// Layout selector fixed at construction; each of 101, 102, 103, 111 and 112 chooses its
        /// own panels, controls, drawing and database functions.
        /// </summary>
        readonly int varPaint;
        /// <summary>
        /// Panel whose current row supplies the totals, the analit text and the per-day arrays, and
        /// whose controller runs the algorithms and carries the lock state.
        /// </summary>
        readonly MyControlPanel panelBZA;
        /// <summary>
        /// Year and month last loaded, where -1 means nothing has been loaded yet. HarmRokMc
        /// compares against them to decide how much to rebuild, and HarmNowy, HarmRefresh and
        /// HarmUpdate reuse them as the current period.
        /// </summary>
        int oldRokKal = -1;
        int oldMcKal = -1;
        /// <summary>
        /// Raw text from the mc_podstch, mc_podstur and etatnom cells. Harm prints TAK only when
        /// the flag text is exactly True, and prints etatnom as it was read.
        /// </summary>
        string mcPodstch = "";
        string mcPodstur = "";
        string etatnom = "";
        /// <summary>
        /// Per-day arrays from the row's dnium and kop1 cells. ObliczHarm swaps in empty arrays
        /// when a cell is not of that type. Drawing indexes dnium only when it has at least 31
        /// entries and kop1 only when it has exactly 31.
        /// </summary>
        bool[] dnium = new Boolean[31];
        string[] kop1 = new String[31];
        /// <summary>
        /// Status per day of the month from ka_statd, index 0 being the 1st, with 0 where no row
        /// exists.
        /// </summary>
        readonly Int32[] kolor = new Int32[31];
        #endregion
        /// <summary>
        /// Whether layout 111's ndz, odz and ddz boxes are enabled. The flags are applied only when
        /// HarmRokMc rebuilds the day boxes. HarmBZEnable sets them, and two IdFirm values force
        /// them to false.
        /// </summary>
        private bool ndzEnable=true;
        private bool odzEnable=true;
        private bool ddzEnable=true;
        /// <summary>
        /// Builds the chosen layout and loads the starting period, and the order of steps matters.
        /// The switch may change xSize and ySize, and it calls the combo handler, which already
        /// runs HarmRokMc before xLocation and yLocation are filled. The grid is therefore computed
        /// afterwards, and HarmRokMc runs again with oldRokKal reset so the boxes land on the real
        /// grid.
        /// </summary>
        public MyGraphHarm(MyPictureBox pb, int varPaint) {
            // Six week rows of seven days give 42 cells, enough for any month length starting on
            // any weekday.
            const int rowCount = 6;
            const int columnCount = 7;
            HarmKolor = new Color[31];
            this.pb = pb;
            // The starting period comes from the form's view values, defaulting to 2000 and 1 when
            // absent. Int32.Parse throws if a stored value is not an integer.
            int rokKal = Int32.Parse(this.pb.MyForm.ReadView(":rokKal", "2000").ToString());
            int mcKal = Int32.Parse(this.pb.MyForm.ReadView(":mcKal", "1").ToString());
            this.varPaint = varPaint;
            Control c;
            // Each case finds three controls by name on the last tab page. The first panel's
            // PositionChanged is routed to BindingSourcePositionChanged, the second panel becomes
            // panelBZA, and the third control is the year-month combo.
            switch(varPaint) {
                case 101:
                    ((MyControlPanel)DalvofenBuilder.FindBottomControl(pb.MyForm.TabControl.TabPages[(pb.MyForm.TabControl.TabPages).Count - 1], "HR05")).ControlPanelController.PositionChanged += BindingSourcePositionChanged;
                    panelBZA = (MyControlPanel)DalvofenBuilder.FindBottomControl(pb.MyForm.TabControl.TabPages[(pb.MyForm.TabControl.TabPages).Count - 1], "HR05BZ");
                    c = DalvofenBuilder.FindBottomControl(pb.MyForm.TabControl.TabPages[(pb.MyForm.TabControl.TabPages).Count - 1], "HR05_okr_zatr");
                    // SelectedValue is preset from the view before the handler is subscribed, so
                    // the handler is then called directly to load that period.
                    if (c!=null) {
                        ((ComboBox)c).SelectedValue = panelBZA.MyForm.ReadView(":HR05_okr_zatr", "");
                        ((ComboBox)c).SelectedIndexChanged += MyGraphHarmSelectedIndexChanged;
                        MyGraphHarmSelectedIndexChanged(c,EventArgs.Empty);
                    } else
                        Messages.ShowMessage("Combo HR05_okr_zatr nie znalezione", "Komunikat", MessageBoxButtons.OK);
                    break;
                case 102:
                    ((MyControlPanel)DalvofenBuilder.FindBottomControl(pb.MyForm.TabControl.TabPages[(pb.MyForm.TabControl.TabPages).Count - 1], "HR04")).ControlPanelController.PositionChanged += BindingSourcePositionChanged;
                    panelBZA = (MyControlPanel)DalvofenBuilder.FindBottomControl(pb.MyForm.TabControl.TabPages[(pb.MyForm.TabControl.TabPages).Count - 1], "HR04BZ");
                    c = DalvofenBuilder.FindBottomControl(pb.MyForm.TabControl.TabPages[(pb.MyForm.TabControl.TabPages).Count - 1], "HR04_okr_zatr");
                    if (c!=null) {
                        ((ComboBox)c).SelectedValue = panelBZA.MyForm.ReadView(":HR04_okr_zatr", "");
                        ((ComboBox)c).SelectedIndexChanged += MyGraphHarmSelectedIndexChanged;
                        MyGraphHarmSelectedIndexChanged(c,EventArgs.Empty);
                    } else
                        Messages.ShowMessage("Combo HR04_okr_zatr nie znalezione", "Komunikat", MessageBoxButtons.OK);
                    break;
                case 103:
                    ((MyControlPanel)DalvofenBuilder.FindBottomControl(pb.MyForm.TabControl.TabPages[(pb.MyForm.TabControl.TabPages).Count - 1], "HR03")).ControlPanelController.PositionChanged += BindingSourcePositionChanged;
                    // Layout 103 uses the HR03 panel both as the source of position changes and as
                    // panelBZA, and its combo is HR03_prrmm.
                    panelBZA = (MyControlPanel)DalvofenBuilder.FindBottomControl(pb.MyForm.TabControl.TabPages[(pb.MyForm.TabControl.TabPages).Count - 1], "HR03");
                    c = DalvofenBuilder.FindBottomControl(pb.MyForm.TabControl.TabPages[(pb.MyForm.TabControl.TabPages).Count - 1], "HR03_prrmm");
                    if (c!=null) {
                        ((ComboBox)c).SelectedValue = panelBZA.MyForm.ReadView(":HR03_prrmm", "");
                        ((ComboBox)c).SelectedIndexChanged += MyGraphHarmSelectedIndexChanged;
                        MyGraphHarmSelectedIndexChanged(c,EventArgs.Empty);
                    } else
                        Messages.ShowMessage("Combo HR03_prmm nie znalezione", "Komunikat", MessageBoxButtons.OK);
                    break;
                case 111:
                    // Layout 111 uses larger cells, so each day can hold four boxes.
                    xSize = LayoutHelper.ScaleWidth(115);
                    ySize = LayoutHelper.ScaleHeight(45);
                    ((MyControlPanel)DalvofenBuilder.FindBottomControl(pb.MyForm.TabControl.TabPages[(pb.MyForm.TabControl.TabPages).Count - 1], "HR05V2")).ControlPanelController.PositionChanged += BindingSourcePositionChanged;
                    panelBZA = (MyControlPanel)DalvofenBuilder.FindBottomControl(pb.MyForm.TabControl.TabPages[(pb.MyForm.TabControl.TabPages).Count - 1], "HR05V2BZ");
                    // Mono puts a tool strip's combo among its controls only when the strip is first laid
                    // out, after this runs as the form is built: the combo is then taken from HR05V2's item.
                    c = DalvofenBuilder.FindBottomControl(pb.MyForm.TabControl.TabPages[(pb.MyForm.TabControl.TabPages).Count - 1], "HR05V2_okr_zatr")
                        ?? (((MyControlPanel)DalvofenBuilder.FindBottomControl(pb.MyForm.TabControl.TabPages[(pb.MyForm.TabControl.TabPages).Count - 1], "HR05V2")).ToolStrips[0].Items["HR05V2_okr_zatr"] as ToolStripControlHost)?.Control;
                    // Here the handler runs once before it is subscribed, which loads the preset
                    // period.
                    if (c != null)
                    {
                        ((ComboBox)c).SelectedValue = panelBZA.MyForm.ReadView(":HR05V2_okr_zatr", "");
                        MyGraphHarmSelectedIndexChanged(c, EventArgs.Empty);
                        ((ComboBox)c).SelectedIndexChanged += MyGraphHarmSelectedIndexChanged;
                    }
                    else
                        Messages.ShowMessage("Combo HR05V2_okr_zatr nie znalezione", "Komunikat", MessageBoxButtons.OK);
                    // premia2 stays hidden. premia1 is restyled below and placed at 5·xSize,
                    // inside cell 40 of the last row; cells 37 to 41 never hold a day, because a
                    // 31-day month starting on a Sunday ends at cell 36.
                    pb.Controls["premia1"].Visible = false;
                    pb.Controls["premia2"].Visible = false;
                    // Styles all 31 sets of day boxes once; HarmRokMc restyles and positions the
                    // ones the loaded month uses.
                    for (Int32 i = 1; i < 32; i++)
                    {
                        // The casts to TextBox below throw if a day control's first child is not a
                        // TextBox.
                        pb.Controls["pdz"+i.ToString(CultureInfo.InvariantCulture)].Controls[0].Font = LayoutHelper.Scale(new Font("Verdana",8.75F,FontStyle.Bold));
                        pb.Controls["ndz"+i.ToString(CultureInfo.InvariantCulture)].Controls[0].Font = LayoutHelper.Scale(new Font("Verdana",8.25F,FontStyle.Bold));
                        pb.Controls["odz"+i.ToString(CultureInfo.InvariantCulture)].Controls[0].Font = LayoutHelper.Scale(new Font("Verdana",8.25F,FontStyle.Bold));
                        pb.Controls["ddz"+i.ToString(CultureInfo.InvariantCulture)].Controls[0].Font = LayoutHelper.Scale(new Font("Verdana",8.25F,FontStyle.Bold));
                        pb.Controls["pdz"+i.ToString(CultureInfo.InvariantCulture)].Controls[0].ForeColor = Color.Black;
                        pb.Controls["ndz"+i.ToString(CultureInfo.InvariantCulture)].Controls[0].ForeColor = Color.DarkGreen;
                        pb.Controls["odz"+i.ToString(CultureInfo.InvariantCulture)].Controls[0].ForeColor = Color.BlueViolet;
                        pb.Controls["ddz"+i.ToString(CultureInfo.InvariantCulture)].Controls[0].ForeColor = Color.Red;
                        ((TextBox)pb.Controls["pdz"+i.ToString(CultureInfo.InvariantCulture)].Controls[0]).BorderStyle = BorderStyle.FixedSingle;
                        ((TextBox)pb.Controls["ndz"+i.ToString(CultureInfo.InvariantCulture)].Controls[0]).BorderStyle = BorderStyle.FixedSingle;
                        ((TextBox)pb.Controls["odz"+i.ToString(CultureInfo.InvariantCulture)].Controls[0]).BorderStyle = BorderStyle.FixedSingle;
                        ((TextBox)pb.Controls["ddz"+i.ToString(CultureInfo.InvariantCulture)].Controls[0]).BorderStyle = BorderStyle.FixedSingle;
                    }
                    pb.Controls["premia1"].Controls[0].Font = LayoutHelper.Scale(new Font("Verdana",8.75F,FontStyle.Bold));
                    pb.Controls["premia1"].Controls[0].ForeColor = Color.Black;
                    ((TextBox)pb.Controls["premia1"].Controls[0]).BorderStyle = BorderStyle.FixedSingle;
                    pb.Controls["premia1"].Left = 5*xSize + LayoutHelper.ScaleWidth(30);
                    pb.Controls["premia1"].Top = 6*ySize + ySize/2;
                    pb.Controls["premia1"].Width = LayoutHelper.ScaleWidth(85);
                pb.Controls["premia1"].Height = LayoutHelper.ScaleHeight(20);
                    pb.Controls["premia1"].Visible = true;
                    // Refreshes the HR05V2BZ grid through panelBZA's algorithm once the day
                    // controls are styled.
                    panelBZA.ControlPanelController.Algor.GridRefresh("HR05V2BZ");
                    break;
                case 112:
                    // Layout 112 keeps the default width with taller cells, so each day holds a
                    // pdz box above a ddz box.
                    xSize = LayoutHelper.ScaleWidth(86);
                    ySize = LayoutHelper.ScaleHeight(45);
                    ((MyControlPanel)DalvofenBuilder.FindBottomControl(pb.MyForm.TabControl.TabPages[(pb.MyForm.TabControl.TabPages).Count - 1], "HR04V2")).ControlPanelController.PositionChanged += BindingSourcePositionChanged;
                    panelBZA = (MyControlPanel)DalvofenBuilder.FindBottomControl(pb.MyForm.TabControl.TabPages[(pb.MyForm.TabControl.TabPages).Count - 1], "HR04V2BZ");
                    c = DalvofenBuilder.FindBottomControl(pb.MyForm.TabControl.TabPages[(pb.MyForm.TabControl.TabPages).Count - 1], "HR04V2_okr_zatr");
                    if (c!=null) {
                        ((ComboBox)c).SelectedValue = panelBZA.MyForm.ReadView(":HR04V2_okr_zatr", "");
                        ((ComboBox)c).SelectedIndexChanged += MyGraphHarmSelectedIndexChanged;
                        MyGraphHarmSelectedIndexChanged(c,EventArgs.Empty);
                    } else
                        Messages.ShowMessage("Combo HR04V2_okr_zatr nie znalezione", "Komunikat", MessageBoxButtons.OK);
                    for (Int32 i = 1; i < 32; i++)
                    {
                        pb.Controls["pdz"+i.ToString(CultureInfo.InvariantCulture)].Controls[0].Font = LayoutHelper.Scale(new Font("Verdana",8.75F,FontStyle.Bold));
                        pb.Controls["ddz"+i.ToString(CultureInfo.InvariantCulture)].Controls[0].Font = LayoutHelper.Scale(new Font("Verdana",8.25F,FontStyle.Bold));
                        pb.Controls["pdz"+i.ToString(CultureInfo.InvariantCulture)].Controls[0].ForeColor = Color.Black;
                        pb.Controls["ddz"+i.ToString(CultureInfo.InvariantCulture)].Controls[0].ForeColor = Color.Red;
                        ((TextBox)pb.Controls["pdz"+i.ToString(CultureInfo.InvariantCulture)].Controls[0]).BorderStyle = BorderStyle.FixedSingle;
                        ((TextBox)pb.Controls["ddz"+i.ToString(CultureInfo.InvariantCulture)].Controls[0]).BorderStyle = BorderStyle.FixedSingle;
                    }
                    panelBZA.ControlPanelController.Algor.GridRefresh("HR04V2BZ");
                    break;
                }
            // Clears any statuses already filled by the handler call above; the forced rebuild at
            // the end of the constructor reads them again.
            for (Int32 i = 0; i < 31; i++)
                kolor[i] = 0;
            Int32 p=0;
            // Row 0 starts one cell height down, below the title strip and the weekday header.
            // With the unscaled 86×40 cell, cell 8 (row 1, column 1) has its corner at x = 86+3-1
            // = 88 and y = 2·40+3-1 = 82.
            for (Int32 i = 0; i < rowCount; i++) {
                for (Int32 j = 0; j < columnCount; j++) {
                    xLocation[p] = (j * xSize + 3) - 1;
                    yLocation[p] = ((i + 1) * ySize + 3) - 1;
                    dayKalen[p] = 0;
                    colorKalen[p] = 0;
                    p++;
                }
            }
            // Resetting the remembered year makes HarmRokMc rerun the algorithms and rebuild the
            // grid, now that the cell origins exist.
            this.oldRokKal = -1;
            HarmRokMc(rokKal, mcKal);
            this.pb.Refresh();
        }
        /// <summary>
        /// Paints the static frame and each cell's background from colorKalen and dayKalen. Harm
        /// calls it before adding text, so the only row data it reads is dnium and kop1.
        /// </summary>
        void HarmPb(Graphics g) {
            // The whole canvas is seven columns by eight cell rows plus a 4 px margin. The eight
            // rows are the half-height title and header, six week rows and the bottom strip.
            var rect1 = new Rectangle(0,0,xSize*7+4,ySize*8+4);
            using (LinearGradientBrush brush = new LinearGradientBrush(rect1,Color.FromArgb(220,230,204),Color.DarkOliveGreen,LinearGradientMode.Vertical))
            {
                g.FillRectangle(brush,rect1);
            }
            ControlPaint.DrawBorder3D(g,rect1,Border3DStyle.Bump);
            var y = 3;
            var height =(Int32)(ySize*0.5);
            // Title strip across the top, half a cell tall, where Harm writes the Firma and
            // Harmonogram totals.
            rect1 = new Rectangle(xLocation[0],y,xSize*7-3-1+1+1,height-3+1+1);
            using (LinearGradientBrush brush = new LinearGradientBrush(rect1,colorXX1,colorXX2,Lgm))
            {
                g.FillRectangle(brush,rect1);
            }
            ControlPaint.DrawBorder3D(g,rect1,B3Dstyle);
            var font = LayoutHelper.Scale(new Font("Verdana",8F,FontStyle.Regular));
            var s = new System.Text.StringBuilder("");
            // The weekday header sits in the half cell just above row 0, and its labels are padded
            // with spaces so they sit near the middle of each column.
            y = (Int32)(yLocation[0]-ySize*0.5);
            height=(Int32)(ySize*0.5);
            for (Int32 j = 0; j < 7; j++) {
                rect1 = new Rectangle(xLocation[j],y,xSize-3+1,height-3+1);
                using (LinearGradientBrush brush = new LinearGradientBrush(rect1,colorDT1,colorDT2,Lgm))
                {
                    g.FillRectangle(brush,rect1);
                }
                ControlPaint.DrawBorder3D(g,rect1,B3Dstyle);
                s.Remove(0,s.Length);
                switch (j) {
                    case 0 :
                        s.Append(" Poniedziałek");
                        break;
                    case 1 :
                        s.Append("     Wtorek");
                        break;
                    case 2:
                        s.Append("      Środa");
                        break;
                    case 3:
                        s.Append("   Czwartek");
                        break;
                    case 4 :
                        s.Append("      Piątek");
                        break;
                    case 5 :
                        s.Append("     Sobota");
                        break;
                    case 6 :
                        s.Append("   Niedziela");
                        break;
                }
                g.DrawString(s.ToString(), font, Brushes.Black, rect1.Left, rect1.Top + 3);
            }
            // Each of the 42 cells gets one background: absence shading first for layouts 101 and
            // 111, otherwise the colorKalen gradient. A border follows, and the day number is
            // added if the cell holds a day.
            for (Int32 i = 0; i < 42; i++) {
                rect1 = new Rectangle(xLocation[i],yLocation[i],xSize-3+2,ySize-3+2);
                bool absent = false;
                // A cell with a nonzero status is shaded as absent when dnium is shorter than 31
                // or its entry for that day is false. i - dayWeek + 1 turns cell i into a
                // zero-based day index: with dayWeek 3, cell 2 gives index 0, the 1st.
                if (varPaint == 101 || varPaint == 111) {
                    if (colorKalen[i] > 0) {
                        if (dnium.Length < 31 || !dnium[i-dayWeek+1]) {
                            using (LinearGradientBrush brush = new LinearGradientBrush(rect1, colorZZ1, colorZZ2, LinearGradientMode.Vertical))
                            {
                                g.FillRectangle(brush, rect1);
                            }
                            absent = true;
                        }
                    }

                }

                if (!absent) {
                    // Status values outside 0 to 3 draw no cell background, so the canvas gradient
                    // shows through inside the border.
                    switch (colorKalen[i]) {
                        case 0 :
                        {
                            using (LinearGradientBrush brush = new LinearGradientBrush(rect1,colorXX1,colorXX2,Lgm))
                            {
                                g.FillRectangle(brush,rect1);
                            }
                        }
                            break;
                        case 1 :
                        {
                            using (LinearGradientBrush brush = new LinearGradientBrush(rect1,colorRo1,colorRo2,Lgm))
                            {
                                g.FillRectangle(brush,rect1);
                            }
                        }
                            break;
                        case 2:
                        {
                            using (LinearGradientBrush brush = new LinearGradientBrush(rect1,colorSo1,colorSo2,Lgm))
                            {
                                g.FillRectangle(brush,rect1);
                            }
                        }
                            break;
                        case 3:
                        {
                            using (LinearGradientBrush brush = new LinearGradientBrush(rect1,colorNd1,colorNd2,Lgm))
                            {
                                g.FillRectangle(brush,rect1);
                            }
                        }
                            break;
                    }
                    // Layouts 101 and 111 draw the day's kop1 text in red to the right of the day
                    // number, except when the text is exactly a pair of double quotes.
                    if ((varPaint == 101 || varPaint == 111) && (colorKalen[i] > 0 && kop1.Length == 31 && kop1[i - dayWeek + 1] != @"""""" )) {
                        g.DrawString(kop1[i-dayWeek+1], LayoutHelper.Scale(new Font("Arial",10F,FontStyle.Regular)), Brushes.Red, xLocation[i] + 17, yLocation[i] + 3);
                    }
                }
                ControlPaint.DrawBorder3D(g,rect1,B3Dstyle);
                // Blank cells (day 0) get no number.
                if (!(dayKalen[i] == 0))
                    g.DrawString(dayKalen[i].ToString(CultureInfo.InvariantCulture), LayoutHelper.Scale(new Font("Arial",9F,FontStyle.Underline)), Brushes.Blue, xLocation[i] + 2, yLocation[i] + 2);
            }
            // Cell 41 never holds a day, so it serves as a legend. Its lines and labels mirror
            // where HarmRokMc places each layout's boxes inside a day cell.
            rect1 = new Rectangle(xLocation[41],yLocation[41],xSize-3+2,ySize-3+2);
            switch(varPaint) {
                // For layout 111, pdz sits in the upper right third, and ndz, odz and ddz split
                // the lower half into thirds.
                case 111:
                    g.DrawLine(Pens.DarkGreen, rect1.Left, rect1.Top + ySize/2, rect1.Right, rect1.Top + ySize/2);
                    g.DrawLine(Pens.DarkGreen, rect1.Left + xSize/3, rect1.Top + ySize/2, rect1.Left + xSize/3, rect1.Bottom);
                    g.DrawLine(Pens.DarkGreen, rect1.Left + xSize*2/3, rect1.Top, rect1.Left + xSize*2/3, rect1.Bottom);
                    g.DrawString(" Nieobecność      Kod ", LayoutHelper.Scale(new Font("Tahoma", 8F)), Brushes.Black, rect1.Left + 2, rect1.Top + (ySize/6) - 2);
                    g.DrawString("Nadl D  Nadl N  Dyżur", LayoutHelper.Scale(new Font("Tahoma", 8F)), Brushes.Black, rect1.Left + 2, rect1.Top + ySize * 2 / 3 - 4);
                    g.DrawString("Premia", new Font("Tahoma", 10F), Brushes.Black, 5 * xSize + 10, 6 * ySize + 4);
                    break;
                // For layout 112, pdz fills the upper right half and ddz the lower right half.
                case 112:
                    g.DrawLine(Pens.DarkGreen, rect1.Left + xSize/2, rect1.Top + ySize/2, rect1.Right, rect1.Top + ySize/2);
                    g.DrawLine(Pens.DarkGreen, rect1.Left + xSize/2, rect1.Top, rect1.Left + xSize/2, rect1.Bottom);
                    g.DrawString("              Kod ", LayoutHelper.Scale(new Font("Tahoma", 8F)), Brushes.Black, rect1.Left + 2, rect1.Top + (ySize/6) - 2);
                    g.DrawString("             Dyzur", LayoutHelper.Scale(new Font("Tahoma", 8F)), Brushes.Black, rect1.Left + 2, rect1.Top + ySize*2/3 - 2);
                    break;
                // The other layouts have a single pdz box in the lower right half, labelled there.
                default:
                    g.DrawLine(Pens.DarkGreen, rect1.Left + xSize/2, rect1.Top + ySize/2, rect1.Right, rect1.Top + ySize/2);
                    g.DrawLine(Pens.DarkGreen, rect1.Left + xSize/2, rect1.Top + ySize/2, rect1.Left + xSize/2, rect1.Bottom);
                    g.DrawString("              Kod ", LayoutHelper.Scale(new Font("Tahoma", 8F)), Brushes.Black, rect1.Left + 2, rect1.Top + ySize*2/3 - 2);
                    if (varPaint == 101)
                        g.DrawString("Premia", LayoutHelper.Scale(new Font("Tahoma",10F)), Brushes.Black, 5*xSize+7, 6*ySize+2);

                    break;
            }
            // The bottom strip lies just below the six week rows. With ySize 40 it starts at y =
            // 42 + 240 + 1 = 283, past row 5, which ends at about 281.
            rect1 = new Rectangle(xLocation[0],yLocation[0] + ySize*6+1,xSize*7-3,ySize-3);
            using (LinearGradientBrush brush = new LinearGradientBrush(rect1,colorDT1,colorDT2,Lgm))
            {
                g.FillRectangle(brush,rect1);
            }
            ControlPaint.DrawBorder3D(g,rect1,B3Dstyle);
        }
        /// <summary>
        /// Draws the frame through HarmPb, then layout-specific text from the fields ObliczHarm
        /// filled. It only reads state, so it can run on every repaint.
        /// </summary>
        public void Harm(Graphics g) {
            HarmPb(g);
            // Only the width of this rectangle is used, to place layout 111's and 112's side list
            // to the right of the grid.
            var rect1 = new Rectangle(0,0,xSize*7+4,ySize*8+4);
            switch (varPaint) {
                case 101 :
                    // The Firma total drawn is m_nom; etatnomD is parsed from etatnom, with 0 on
                    // failure.
                    m_firma_etat = 0;
                    etatnomD = 0;
                    if (!decimal.TryParse(etatnom, out etatnomD))
                        etatnomD = 0;
                    m_firma_etat = m_nom;
                    g.DrawString("Firma ", font1, brush1, LayoutHelper.Scale(new PointF(5F, 4F)));
                    g.DrawString("Harmonogram   ", font1, brush1, LayoutHelper.Scale(new PointF(250F, 4F)));
                    // Minutes are drawn as hours:minutes without padding, so 9630 shows as 160:30
                    // and 485 as 8:5.
                    g.DrawString(dFirma.ToString() + " dni   " + (m_firma_etat/60) + ":" + (m_firma_etat%60) + " godz.", font3, brush3, LayoutHelper.Scale(new PointF(65F, 4F)));
                    g.DrawString(rkoddni + " dni   " + (rkodmin/60) + ":" + (rkodmin%60) + " godz.", font3, brush3, LayoutHelper.Scale(new PointF(350F, 4F)));
                    // Equal Firma and Harmonogram minute totals print OK. Otherwise Firma minus
                    // Harmonogram is printed in red; for example 10080 − 9600 = 480 shows as 8:0.
                    if (m_firma_etat == rkodmin)
                        g.DrawString("OK", font3, brush3, LayoutHelper.Scale(new PointF(560F, 4F)));
                    else {
                        Int32 difer = m_firma_etat - rkodmin;
                        g.DrawString(" " + (difer/60) + ":" + (difer%60) + " godz.", font2, brush2, LayoutHelper.Scale(new PointF(560F, 4F)));
                    }
                    // The bottom strip holds the two month flags and the nominal etat text. Layout
                    // 101 places them with unscaled vertical offsets, while 111 scales them.
                    g.DrawString("Mc uwzgl. w obl. chorobowego", LayoutHelper.Scale(new Font("Verdana",10F,FontStyle.Regular)), Brushes.Black,(float)LayoutHelper.ScaleWidth(10),(float)(7*ySize+ 5));
                    g.DrawString("Mc uwzgl. w obl. urlopu     ", LayoutHelper.Scale(new Font("Verdana",10F,FontStyle.Regular)), Brushes.Black, (float)LayoutHelper.ScaleWidth(10), (float)(7 * ySize + 20));
                    // Prints TAK only when the stored text is exactly True; any other text,
                    // including empty, prints NIE.
                    g.DrawString((mcPodstch == "True") ? "TAK" : "NIE", LayoutHelper.Scale(new Font("Verdana",10F,FontStyle.Regular)), Brushes.Black, (float)LayoutHelper.ScaleWidth(250), (float)(7 * ySize + 5));
                    g.DrawString((mcPodstur == "True") ? "TAK" : "NIE", LayoutHelper.Scale(new Font("Verdana",10F,FontStyle.Regular)), Brushes.Black, (float)LayoutHelper.ScaleWidth(250), (float)(7 * ySize + 20));
                    g.DrawString("Etat nominalny " + etatnom, font1, brush1, (float)LayoutHelper.ScaleWidth(400), (float)(7 * ySize + LayoutHelper.ScaleHeight(14)));
                    break;
                case 111 :
                    m_firma_etat = 0;
                    etatnomD = 0;
                    if (!decimal.TryParse(etatnom, out etatnomD))
                        etatnomD = 0;
                    m_firma_etat = m_nom;
                    g.DrawString("Firma  ", font1, brush1, LayoutHelper.Scale(new PointF(20F, 4F)));
                    g.DrawString("Harmonogram   ", font1, brush1, LayoutHelper.Scale(new PointF(300F, 4F)));
                    g.DrawString(dFirma.ToString() + " dni   " + (m_firma_etat/60) + ":" + (m_firma_etat%60) + " godz.", font3, brush3, LayoutHelper.Scale(new PointF(100F, 4F)));
                    g.DrawString(rkoddni + " dni   " + (rkodmin/60) + ":" + (rkodmin%60) + " godz.", font3, brush3, LayoutHelper.Scale(new PointF(400F, 4F)));
                    if (m_firma_etat == rkodmin)
                        g.DrawString("OK", font3, brush3, LayoutHelper.Scale(new PointF(700F, 4F)));
                    else {
                        Int32 difer = m_firma_etat - rkodmin;
                        g.DrawString(" " + (difer/60) + ":" + (difer%60) + " godz.", font2, brush2, LayoutHelper.Scale(new PointF(600F, 4F)));
                    }
                    g.DrawString("Mc uwzgl. w obl. chorobowego", LayoutHelper.Scale(new Font("Verdana",10F,FontStyle.Regular)), Brushes.Black, (float)LayoutHelper.ScaleWidth(10), (float)(7 * ySize + LayoutHelper.ScaleHeight(5)));
                    g.DrawString("Mc uwzgl. w obl. urlopu     ", LayoutHelper.Scale(new Font("Verdana",10F,FontStyle.Regular)), Brushes.Black, (float)LayoutHelper.ScaleWidth(10), (float)(7 * ySize + LayoutHelper.ScaleHeight(20)));
                    g.DrawString((mcPodstch == "True") ? "TAK" : "NIE", LayoutHelper.Scale(new Font("Verdana",10F,FontStyle.Regular)), Brushes.Black, (float)LayoutHelper.ScaleWidth(250), (float)(7 * ySize + LayoutHelper.ScaleHeight(5)));
                    g.DrawString((mcPodstur == "True") ? "TAK" : "NIE", LayoutHelper.Scale(new Font("Verdana",10F,FontStyle.Regular)), Brushes.Black, (float)LayoutHelper.ScaleWidth(250), (float)(7 * ySize + LayoutHelper.ScaleHeight(20)));
                    g.DrawString("Etat nominalny " + etatnom, font1, brush1, (float)LayoutHelper.ScaleWidth(500), (float)(7 * ySize + LayoutHelper.ScaleHeight(14)));
                    // Layout 111 lists totals to the right of the grid, each in a fixed slot. Zero
                    // totals are left out and their slots stay empty, but mPraca and mPrznad
                    // always show.
                    g.DrawString("Godz.pracy       ", font1, brush1, (float)(rect1.Width + LayoutHelper.ScaleWidth(3)), (float)LayoutHelper.ScaleHeight(44));
                    g.DrawString((mPraca/60) + ":" + (mPraca%60), font1, brush1, (float)(rect1.Width + LayoutHelper.ScaleWidth(130)), (float)LayoutHelper.ScaleHeight(44));
                    if (!(mSpoz == 0))
                    {
                        g.DrawString("Godz.spóżnienia  ", font1, brush1, (float)(rect1.Width + LayoutHelper.ScaleWidth(3)), (float)LayoutHelper.ScaleHeight(74));
                        g.DrawString((mSpoz/60) + ":" + (mSpoz%60), font1, brush1, (float)(rect1.Width + LayoutHelper.ScaleWidth(130)), (float)LayoutHelper.ScaleHeight(74));
                    }
                    if (!(mWypr == 0))
                    {
                        g.DrawString("Godz.wyj.pryw.", font1, brush1, (float)(rect1.Width + LayoutHelper.ScaleWidth(3)), (float)LayoutHelper.ScaleHeight(104));
                        g.DrawString((mWypr/60) + ":" + (mWypr%60), font1, brush1, (float)(rect1.Width + LayoutHelper.ScaleWidth(130)), (float)LayoutHelper.ScaleHeight(104));
                    }
                    if (!(mNadl == 0))
                    {
                        g.DrawString("Godz.nadliczbowe ", font1, brush1, (float)(rect1.Width + LayoutHelper.ScaleWidth(3)), (float)LayoutHelper.ScaleHeight(134));
                        g.DrawString((mNadl/60) + ":" + (mNadl%60), font1, brush1, (float)(rect1.Width + LayoutHelper.ScaleWidth(130)), (float)LayoutHelper.ScaleHeight(134));
                    }
                    g.DrawString("Godz.do urlopu   ", font1, brush1, (float)(rect1.Width + LayoutHelper.ScaleWidth(3)), (float)LayoutHelper.ScaleHeight(164));
                    g.DrawString((mPrznad/60) + ":" + (mPrznad%60), font1, brush1, (float)(rect1.Width + LayoutHelper.ScaleWidth(130)), (float)LayoutHelper.ScaleHeight(164));
                    if (!(rkdni == 0))
                    {
                        g.DrawString("Dni nieobecne     ", font1, brush1, (float)(rect1.Width + LayoutHelper.ScaleWidth(3)), (float)LayoutHelper.ScaleHeight(194));
                        g.DrawString(rkdni.ToString(System.Globalization.CultureInfo.InvariantCulture),font1, brush1, (float)(rect1.Width + LayoutHelper.ScaleWidth(130)), (float)LayoutHelper.ScaleHeight(194));
                    }
                    if (!(mNoc == 0))
                    {
                        g.DrawString("Godz.noc ", font1, brush1, (float)(rect1.Width + LayoutHelper.ScaleWidth(3)), (float)LayoutHelper.ScaleHeight(224));
                        g.DrawString((mNoc/60) + ":" + (mNoc%60), font1, brush1, (float)(rect1.Width + LayoutHelper.ScaleWidth(130)), (float)LayoutHelper.ScaleHeight(224));
                    }
                    if (!(mPracaSw == 0))
                    {
                        g.DrawString("Godz.pr.św.+sob.", font1, brush1, (float)(rect1.Width + LayoutHelper.ScaleWidth(3)), (float)LayoutHelper.ScaleHeight(254));
                        g.DrawString((mPracaSw/60) + ":" + (mPracaSw%60), font1, brush1, (float)(rect1.Width + LayoutHelper.ScaleWidth(130)), (float)LayoutHelper.ScaleHeight(254));
                    }
                    if (!(mDyzur == 0))
                    {
                        g.DrawString("Godz.dyżur       ", font1, brush1, (float)(rect1.Width + LayoutHelper.ScaleWidth(3)), (float)LayoutHelper.ScaleHeight(184));
                        g.DrawString((mDyzur/60) + ":" + (mDyzur%60), font1, brush1, (float)(rect1.Width + LayoutHelper.ScaleWidth(130)), (float)LayoutHelper.ScaleHeight(184));
                    }
                    break;
                case 102:
                    m_firma_etat = 0;
                    etatnomD = 0;
                    if (!decimal.TryParse(etatnom, out etatnomD))
                        etatnomD = 0;
                    m_firma_etat = m_nom;
                    g.DrawString("Firma ", font1, brush1, LayoutHelper.Scale(new PointF(5F, 4F)));
                    g.DrawString("Harmonogram   ", font1, brush1, LayoutHelper.Scale(new PointF(220F, 4F)));
                    g.DrawString(dFirma.ToString() + " dni   " + (m_firma_etat/60) + ":" + (m_firma_etat%60) + " godz.", font3, brush3, LayoutHelper.Scale(new PointF(65F, 4F)));
                    g.DrawString(rkoddni + " dni   " + (rkodmin/60) + ":" + (rkodmin%60) + " godz.", font3, brush3, LayoutHelper.Scale(new PointF(320F, 4F)));
                    if (m_firma_etat == rkodmin)
                        g.DrawString("OK", font3, brush3, LayoutHelper.Scale(new PointF(490F, 4F)));
                    else {
                        Int32 difer = m_firma_etat - rkodmin;
                        g.DrawString(" " + (difer/60) + ":" + (difer%60) + " godz.", font2, brush2, LayoutHelper.Scale(new PointF(490F, 4F)));
                    }
                    g.DrawString("Etat nominalny " + etatnom, font1, brush1, (float)LayoutHelper.ScaleWidth(200), (float)(7 * ySize + LayoutHelper.ScaleHeight(14)));
                    break;
                case 112:
                    m_firma_etat = 0;
                    etatnomD = 0;
                    if (!decimal.TryParse(etatnom, out etatnomD))
                        etatnomD = 0;
                    m_firma_etat = m_nom;
                    g.DrawString("Firma  ", font1, brush1, LayoutHelper.Scale(new PointF(5F, 4F)));
                    g.DrawString("Harmonogram   ", font1, brush1, LayoutHelper.Scale(new PointF(220F, 4F)));
                    g.DrawString(dFirma.ToString() + " dni   " + (m_firma_etat/60) + ":" + (m_firma_etat%60) + " godz.", font3, brush3, LayoutHelper.Scale(new PointF(65F, 4F)));
                    g.DrawString(rkoddni + " dni   " + (rkodmin/60) + ":" + (rkodmin%60) + " godz.", font3, brush3, LayoutHelper.Scale(new PointF(320F, 4F)));
                    if (m_firma_etat == rkodmin)
                        g.DrawString("OK", font3, brush3, LayoutHelper.Scale(new PointF(490F, 4F)));
                    else {
                        Int32 difer = m_firma_etat - rkodmin;
                        g.DrawString(" " + (difer/60) + ":" + (difer%60) + " godz.", font2, brush2, LayoutHelper.Scale(new PointF(490F, 4F)));
                    }
                    g.DrawString("Etat nominalny " + etatnom, font1, brush1, (float)LayoutHelper.ScaleWidth(200), (float)(7 * ySize + LayoutHelper.ScaleHeight(14)));
                    // Layout 112's side list shows only mPraca and, when nonzero, mDyzur.
                    g.DrawString("Godz. pracy       ", font1, brush1, (float)(rect1.Width + LayoutHelper.ScaleWidth(3)), (float)LayoutHelper.ScaleHeight(44));
                    g.DrawString((mPraca/60) + ":" + (mPraca%60), font1, brush1, (float)(rect1.Width + LayoutHelper.ScaleWidth(153)), (float)LayoutHelper.ScaleHeight(44));
                    if (mDyzur != 0)
                    {
                        g.DrawString("Godz. dyżur       ", font1, brush1, (float)(rect1.Width + LayoutHelper.ScaleWidth(3)), (float)LayoutHelper.ScaleHeight(94));
                        g.DrawString((mDyzur/60) + ":" + (mDyzur%60), font1, brush1, (float)(rect1.Width + LayoutHelper.ScaleWidth(153)), (float)LayoutHelper.ScaleHeight(94));
                    }
                    break;
                // Layout 103 shows mFirma rather than m_nom as the Firma total and has no
                // comparison and no side list.
                case 103 : 
                    g.DrawString("Firma   ", font1, brush1, LayoutHelper.Scale(new PointF(5F, 4F)));
                    g.DrawString("Harmonogram   ", font1, brush1, LayoutHelper.Scale(new PointF(250F, 4F)));
                    g.DrawString(dFirma.ToString() + " dni   " + (mFirma/60) + ":" + (mFirma%60) + " godz.", font3, brush3, LayoutHelper.Scale(new PointF(65F, 4F)));
                    g.DrawString(rkoddni + " dni   " + (rkodmin/60) + ":" + (rkodmin%60) + " godz.", font3, brush3, LayoutHelper.Scale(new PointF(350F, 4F)));
                    break;
            }
        }
        
        /// <summary>
        /// Switches the calendar to a year and month. A new year, or the first call, pushes the
        /// period into the panels' algorithms. A new year or month rebuilds the lock state, the
        /// grid, the day boxes and the statuses. Every valid call then rereads the row through
        /// ObliczHarm and repaints.
        /// </summary>
        public void HarmRokMc(Int32 rokKal, Int32 mcKal) {
            // Years before 2000 and months outside 1 to 13 are ignored, with no change and no
            // repaint.
            if (rokKal < 2000 || mcKal < 1 || mcKal > 13)
                return;
            // For these two IdFirm values the ndz, odz and ddz boxes are disabled, overriding
            // whatever HarmBZEnable set.
            if (CompanyDataProvider.IdFirm == "ODG" || CompanyDataProvider.IdFirm == "WPK")
            {
                this.ndzEnable = false;
                this.odzEnable = false;
                this.ddzEnable = false;
            }
            // Only the year is compared here, so moving between months of the same year does not
            // rerun the algorithms.
            if (rokKal != oldRokKal) {
                MyControlPanel other;
                switch(varPaint) {
                    case 101:
                        // The period variable is the year, a dash and the month padded to four
                        // digits: 2024 and 3 give 2024-0003, which the combo handler splits back
                        // on the dash.
                        panelBZA.ControlPanelController.Algor.DodajZmienna("HR05_okr_zatr",
                                                                           rokKal.ToString(CultureInfo.InvariantCulture) +
                                                                           "-" +
                                                                           mcKal.ToString(CultureInfo.InvariantCulture).
                                                                               PadLeft(4, '0'));
                        panelBZA.ControlPanelController.Algor.RunAlgor("HR05_okr_zatr", 7);
                            // The linked panel is looked up in the form's view. When it exists,
                            // each MyPictureBox inside it drops its painter algorithm, receives
                            // the period, has its panel's algorithm run and is marked for refresh.
                            other = (MyControlPanel)panelBZA.MyForm.ReadView("HR05PNLR", null);
                            if (other != null)
                                foreach (Control ctrlC in other.Panel2.Controls)
                                {
                                    MyPictureBox ctrlPB = ctrlC as MyPictureBox;
                                    if (ctrlPB != null)
                                    {
                                        ctrlPB.DelPainterAlg();
                                        other.ControlPanelController.Algor.DodajZmienna("HR05_okr_zatr",
                                                                           rokKal.ToString(CultureInfo.InvariantCulture) +
                                                                           "-" +
                                                                           mcKal.ToString(CultureInfo.InvariantCulture).
                                                                               PadLeft(4, '0'));
                                        other.ControlPanelController.Algor.RunAlgor("HR05PNLR", 0);
                                        ctrlPB.RefreshAlgor = true;
                                    }
                                }
                        break;
                    case 102:
                            other = (MyControlPanel)panelBZA.MyForm.ReadView("HR04PNLR", null);
                            if (other != null)

                                foreach (Control ctrlC in other.Panel2.Controls)
                                {
                                    MyPictureBox ctrlPB = ctrlC as MyPictureBox;
                                    if (ctrlPB != null)
                                    {
                                        ctrlPB.DelPainterAlg();
                                        other.ControlPanelController.Algor.DodajZmienna("HR04_okr_zatr",
                                                                           rokKal.ToString(CultureInfo.InvariantCulture) +
                                                                           "-" +
                                                                           mcKal.ToString(CultureInfo.InvariantCulture).
                                                                               PadLeft(4, '0'));
                                        other.ControlPanelController.Algor.RunAlgor("HR05_okr_zatr", 7);
                                        other.ControlPanelController.Algor.RunAlgor("HR04PNLR", 0);
                                        ctrlPB.RefreshAlgor = true;
                                    }
                                }
                        break;
                    case 103:
                            other = (MyControlPanel)panelBZA.MyForm.ReadView("HR03PNLR", null);
                            if (other != null)
                            {
                                foreach (Control ctrlC in other.Panel2.Controls)
                                {
                                    MyPictureBox ctrlPB = ctrlC as MyPictureBox;
                                    if (ctrlPB != null)
                                    {
                                        ctrlPB.DelPainterAlg();
                                        // Layout 103 sets both the period and the HR03_prrmm
                                        // variable on the linked panel.
                                        other.ControlPanelController.Algor.DodajZmienna("HR03_okr_zatr",
                                                                           rokKal.ToString(CultureInfo.InvariantCulture) +
                                                                           "-" +
                                                                           mcKal.ToString(CultureInfo.InvariantCulture).
                                                                               PadLeft(4, '0'));
                                        other.ControlPanelController.Algor.DodajZmienna("HR03_prrmm",
                                                                           rokKal.ToString(CultureInfo.InvariantCulture) +
                                                                           "-" +
                                                                           mcKal.ToString(CultureInfo.InvariantCulture).
                                                                               PadLeft(4, '0'));
                                        other.ControlPanelController.Algor.RunAlgor("HR03PNLR", 0);
                                        ctrlPB.RefreshAlgor = true;
                                    }
                                }
                                // Layout 103 runs panelBZA's algorithm only when its linked panel
                                // was found.
                                panelBZA.ControlPanelController.Algor.RunAlgor(7);
                            }
                        break;
                    case 111:
                        panelBZA.ControlPanelController.Algor.DodajZmienna("HR05V2_okr_zatr",
                                                                           rokKal.ToString(CultureInfo.InvariantCulture) +
                                                                           "-" +
                                                                           mcKal.ToString(CultureInfo.InvariantCulture).
                                                                               PadLeft(4, '0'));
                        panelBZA.ControlPanelController.Algor.RunAlgor("HR05V2_okr_zatr", 7); 
                            other = (MyControlPanel)panelBZA.MyForm.ReadView("HR05V2PNLR", null);
                            if (other != null)


                                foreach (Control ctrlC in other.Panel2.Controls)
                                {
                                    MyPictureBox ctrlPB = ctrlC as MyPictureBox;
                                    if (ctrlPB != null)
                                    {
                                        ctrlPB.DelPainterAlg();
                                        other.ControlPanelController.Algor.DodajZmienna("HR05V2_okr_zatr",
                                                                           rokKal.ToString(CultureInfo.InvariantCulture) +
                                                                           "-" +
                                                                           mcKal.ToString(CultureInfo.InvariantCulture).
                                                                               PadLeft(4, '0'));
                                        other.ControlPanelController.Algor.RunAlgor("HR05V2PNLR", 0);
                                        ctrlPB.RefreshAlgor = true;
                                    }
                                }
                        break;
                    case 112:
                            other = (MyControlPanel)panelBZA.MyForm.ReadView("HR04V2PNLR", null);
                            if (other != null)

                                foreach (Control ctrlC in other.Panel2.Controls)
                                {
                                    MyPictureBox ctrlPB = ctrlC as MyPictureBox;
                                    if (ctrlPB != null)
                                    {
                                        ctrlPB.DelPainterAlg();
                                        other.ControlPanelController.Algor.DodajZmienna("HR04V2_okr_zatr",
                                                                           rokKal.ToString(CultureInfo.InvariantCulture) +
                                                                           "-" +
                                                                           mcKal.ToString(CultureInfo.InvariantCulture).
                                                                               PadLeft(4, '0'));
                                        other.ControlPanelController.Algor.RunAlgor("HR04V2_okr_zatr", 7);
                                        other.ControlPanelController.Algor.RunAlgor("HR04V2PNLR", 0);
                                        ctrlPB.RefreshAlgor = true;
                                    }
                                }
                        break;
                }
            }
            // Rebuilds when either the year or the month differs from the last loaded period.
            if (oldRokKal != rokKal || oldMcKal != mcKal) {
                // Determines from the form's module whether the period is archived and stores the
                // result under :rm_archiw. It then locks panelBZA, and its master panel if there
                // is one, according to the form's ArchiveMc state.
                panelBZA.MyForm.RKM_KsiegiModul(panelBZA.MyForm.Modul);
                Boolean result = panelBZA.MyForm.rmKal_archiw(panelBZA.MyForm.TotalRKM[panelBZA.MyForm.Modul], rokKal, mcKal);
                panelBZA.MyForm.SaveView(":rm_archiw", result);
                panelBZA.ControlPanelController.ControlPanelLockController.Blokada = panelBZA.MyForm.ArchiveMc;
                if (panelBZA.SpecMasterPanel != null)
                    panelBZA.SpecMasterPanel.ControlPanelController.ControlPanelLockController.Blokada = panelBZA.ControlPanelController.ControlPanelLockController.Blokada;

                // DayOfWeek counts Sunday as 0, and mapping it to 7 makes Monday 1. The 1st then
                // lands in column dayWeek - 1, matching the Monday-first header.
                DateTime opisDnia = new DateTime(rokKal,mcKal,1);
                dayWeek = (Int32)opisDnia.DayOfWeek;
                if (dayWeek == 0)
                    dayWeek = 7;
                dayMonth = DateTime.DaysInMonth(rokKal,mcKal);
                Int32 d1;
                // Blanks every cell before the month is laid out, so cells outside the month stay
                // 0 in both arrays.
                for (Int32 i = 0; i < 42; i++) {
                    dayKalen[i] = 0;
                    colorKalen[i] = 0;
                }
                #region WyliczPasek
                // Each layout places and shows the boxes for day d inside cell d + dayWeek - 2,
                // and d1 ends equal to dayMonth.
                switch(varPaint) {
                    case 111:
                            d1 = 0;
                            // For example, a 30-day month starting on a Saturday (dayWeek 6) fills
                            // cells 5 to 34.
                            for (Int32 j = dayWeek - 1; j <(dayWeek + dayMonth)- 1; j++)
                            {   
                                dayKalen[j] = ++d1;
                                pb.Controls["pdz" + d1.ToString(CultureInfo.InvariantCulture)].Controls[0].Font = LayoutHelper.Scale(new Font("Verdana", 8.75F, FontStyle.Bold));
                                pb.Controls["ndz" + d1.ToString(CultureInfo.InvariantCulture)].Controls[0].Font = LayoutHelper.Scale(new Font("Verdana", 8.25F, FontStyle.Bold));
                                pb.Controls["odz" + d1.ToString(CultureInfo.InvariantCulture)].Controls[0].Font = LayoutHelper.Scale(new Font("Verdana", 8.25F, FontStyle.Bold));
                                pb.Controls["ddz" + d1.ToString(CultureInfo.InvariantCulture)].Controls[0].Font = LayoutHelper.Scale(new Font("Verdana", 8.25F, FontStyle.Bold));
                                pb.Controls["pdz" + d1.ToString(CultureInfo.InvariantCulture)].Controls[0].ForeColor = Color.Black;
                                pb.Controls["ndz" + d1.ToString(CultureInfo.InvariantCulture)].Controls[0].ForeColor = Color.DarkGreen;
                                pb.Controls["odz" + d1.ToString(CultureInfo.InvariantCulture)].Controls[0].ForeColor = Color.BlueViolet;
                                pb.Controls["ddz" + d1.ToString(CultureInfo.InvariantCulture)].Controls[0].ForeColor = Color.Red;
                                ((TextBox)pb.Controls["pdz" + d1.ToString(CultureInfo.InvariantCulture)].Controls[0]).BorderStyle = BorderStyle.FixedSingle;
                                ((TextBox)pb.Controls["ndz" + d1.ToString(CultureInfo.InvariantCulture)].Controls[0]).BorderStyle = BorderStyle.FixedSingle;
                                ((TextBox)pb.Controls["odz" + d1.ToString(CultureInfo.InvariantCulture)].Controls[0]).BorderStyle = BorderStyle.FixedSingle;
                                ((TextBox)pb.Controls["ddz" + d1.ToString(CultureInfo.InvariantCulture)].Controls[0]).BorderStyle = BorderStyle.FixedSingle;
                            // pdz is pulled up by its own height so it ends just above mid-cell.
                            // The three lower boxes use the same pdz height so they sit flush with
                            // the bottom of the cell.
                            pb.Controls["pdz"+d1.ToString(CultureInfo.InvariantCulture)].Left = xLocation[j] + xSize*2/3-3;
                            pb.Controls["pdz"+d1.ToString(CultureInfo.InvariantCulture)].Top = yLocation[j] + 1 + ySize/2-3-pb.Controls["pdz"+d1.ToString(CultureInfo.InvariantCulture)].Height;
                            pb.Controls["pdz"+d1.ToString(CultureInfo.InvariantCulture)].Width = xSize/3;
                                pb.Controls["pdz" + d1.ToString(CultureInfo.InvariantCulture)].Visible = true;
                            pb.Controls["ndz" + d1.ToString(CultureInfo.InvariantCulture)].Left = xLocation[j] + 0/3 + 1;
                            pb.Controls["ndz"+d1.ToString(CultureInfo.InvariantCulture)].Top = yLocation[j] + ySize-3-1-pb.Controls["pdz"+d1.ToString(CultureInfo.InvariantCulture)].Height;
                            pb.Controls["ndz"+d1.ToString(CultureInfo.InvariantCulture)].Width = xSize/3-1;
                                pb.Controls["ndz" + d1.ToString(CultureInfo.InvariantCulture)].Visible = true;
                                // Enabled is set on both the wrapper control and its TextBox.
                                pb.Controls["ndz"+d1.ToString(CultureInfo.InvariantCulture)].Enabled = this.ndzEnable;
                                pb.Controls["ndz" + d1.ToString(CultureInfo.InvariantCulture)].Controls[0].Enabled = this.ndzEnable;
                            pb.Controls["odz"+d1.ToString(CultureInfo.InvariantCulture)].Left = xLocation[j] + xSize/3;
                            pb.Controls["odz"+d1.ToString(CultureInfo.InvariantCulture)].Top = yLocation[j] + ySize-3-1-pb.Controls["pdz"+d1.ToString(CultureInfo.InvariantCulture)].Height;
                            pb.Controls["odz"+d1.ToString(CultureInfo.InvariantCulture)].Width = xSize/3-3;
                                pb.Controls["odz" + d1.ToString(CultureInfo.InvariantCulture)].Visible = true;
                                pb.Controls["odz"+d1.ToString(CultureInfo.InvariantCulture)].Enabled = this.odzEnable;
                                pb.Controls["odz" + d1.ToString(CultureInfo.InvariantCulture)].Controls[0].Enabled = this.odzEnable;
                            pb.Controls["ddz"+d1.ToString(CultureInfo.InvariantCulture)].Left = xLocation[j] + xSize*2/3-3;
                            pb.Controls["ddz"+d1.ToString(CultureInfo.InvariantCulture)].Top = yLocation[j] + ySize-3-1-pb.Controls["pdz"+d1.ToString(CultureInfo.InvariantCulture)].Height;
                            pb.Controls["ddz"+d1.ToString(CultureInfo.InvariantCulture)].Width = xSize/3;
                                pb.Controls["ddz" + d1.ToString(CultureInfo.InvariantCulture)].Visible = true;
                                pb.Controls["ddz" + d1.ToString(CultureInfo.InvariantCulture)].Enabled = this.ddzEnable;
                                pb.Controls["ddz" + d1.ToString(CultureInfo.InvariantCulture)].Controls[0].Enabled = this.ddzEnable;
                        }
                        // premia1 is restyled and shown again on every rebuild.
                        pb.Controls["premia1"].Controls[0].Font = LayoutHelper.Scale(new Font("Verdana", 8.75F, FontStyle.Bold));
                        pb.Controls["premia1"].Controls[0].ForeColor = Color.Black;
                        ((TextBox)pb.Controls["premia1"].Controls[0]).BorderStyle = BorderStyle.FixedSingle;
                        pb.Controls["premia1"].Left = 5 * xSize + LayoutHelper.ScaleWidth(30);
                        pb.Controls["premia1"].Top = 6 * ySize + ySize / 2;
                        pb.Controls["premia1"].Width = LayoutHelper.ScaleWidth(85);
                        pb.Controls["premia1"].Height = LayoutHelper.ScaleHeight(20);
                        pb.Controls["premia1"].Visible = true;
                        break;
                        case 112:
                            
                            d1 = 0;
                            for (Int32 j = dayWeek - 1; j <(dayWeek + dayMonth)- 1; j++)
                            {
                                dayKalen[j] = ++d1;
                                pb.Controls["pdz" + d1.ToString(CultureInfo.InvariantCulture)].Controls[0].Font = LayoutHelper.Scale(new Font("Verdana", 8.75F, FontStyle.Bold));
                                pb.Controls["ddz" + d1.ToString(CultureInfo.InvariantCulture)].Controls[0].Font = LayoutHelper.Scale(new Font("Verdana", 8.25F, FontStyle.Bold));
                                pb.Controls["pdz" + d1.ToString(CultureInfo.InvariantCulture)].Controls[0].ForeColor = Color.Black;
                                pb.Controls["ddz" + d1.ToString(CultureInfo.InvariantCulture)].Controls[0].ForeColor = Color.Red;
                                ((TextBox)pb.Controls["pdz" + d1.ToString(CultureInfo.InvariantCulture)].Controls[0]).BorderStyle = BorderStyle.FixedSingle;
                                ((TextBox)pb.Controls["ddz" + d1.ToString(CultureInfo.InvariantCulture)].Controls[0]).BorderStyle = BorderStyle.FixedSingle;
                                // Layout 112 puts pdz and ddz in the same right half, pdz above
                                // the middle and ddz at the bottom.
                                pb.Controls["pdz"+d1.ToString(CultureInfo.InvariantCulture)].Left = xLocation[j] + xSize/2-3;
                                pb.Controls["pdz"+d1.ToString(CultureInfo.InvariantCulture)].Top = yLocation[j] + 1 + ySize/2-3-pb.Controls["pdz"+d1.ToString(CultureInfo.InvariantCulture)].Height;
                                pb.Controls["pdz"+d1.ToString(CultureInfo.InvariantCulture)].Width = xSize/2;
                                pb.Controls["pdz" + d1.ToString(CultureInfo.InvariantCulture)].Visible = true;
                                pb.Controls["ddz" + d1.ToString(CultureInfo.InvariantCulture)].Left = xLocation[j] + xSize / 2 - 3;
                                pb.Controls["ddz" + d1.ToString(CultureInfo.InvariantCulture)].Top = yLocation[j] + ySize - 3 - 1 - pb.Controls["pdz" + d1.ToString(CultureInfo.InvariantCulture)].Height;
                                pb.Controls["ddz" + d1.ToString(CultureInfo.InvariantCulture)].Width = xSize / 2;
                                pb.Controls["ddz" + d1.ToString(CultureInfo.InvariantCulture)].Visible = true;
                            }
                            break;
                    default :
                            d1 = 0;
                            for (Int32 j = dayWeek - 1; j <(dayWeek + dayMonth)- 1; j++) {
                                dayKalen[j] = ++d1;
                                pb.Controls["pdz" + d1.ToString(CultureInfo.InvariantCulture)].Controls[0].Font = LayoutHelper.Scale(new Font("Verdana", 8.75F, FontStyle.Bold));
                                pb.Controls["pdz" + d1.ToString(CultureInfo.InvariantCulture)].Controls[0].ForeColor = Color.Black;
                                ((TextBox)pb.Controls["pdz" + d1.ToString(CultureInfo.InvariantCulture)].Controls[0]).BorderStyle = BorderStyle.FixedSingle;
                                // The other layouts put a single pdz box in the lower right half.
                                pb.Controls["pdz"+d1.ToString(CultureInfo.InvariantCulture)].Left = xLocation[j] + xSize/2;
                                pb.Controls["pdz"+d1.ToString(CultureInfo.InvariantCulture)].Top = yLocation[j] + ySize-3-pb.Controls["pdz"+d1.ToString(CultureInfo.InvariantCulture)].Height;
                                pb.Controls["pdz"+d1.ToString(CultureInfo.InvariantCulture)].Width = xSize/2-3;
                                pb.Controls["pdz" + d1.ToString(CultureInfo.InvariantCulture)].Visible = true;
                            }
                            // Only layout 101 shows premia1 here; its left edge is 5·xSize, inside
                            // cell 40 of the last row.
                            if (varPaint == 101)
                            {
                                pb.Controls["premia1"].Controls[0].Font = LayoutHelper.Scale(new Font("Verdana", 8.75F, FontStyle.Bold));
                                pb.Controls["premia1"].Controls[0].ForeColor = Color.Black;
                                ((TextBox)pb.Controls["premia1"].Controls[0]).BorderStyle = BorderStyle.FixedSingle;

                                pb.Controls["premia1"].Left = 5 * xSize + 30 - 30;
                                pb.Controls["premia1"].Top = 6 * ySize + ySize / 2-2;
                                pb.Controls["premia1"].Width = LayoutHelper.ScaleWidth(85);
                                pb.Controls["premia1"].Height = LayoutHelper.ScaleHeight(19);
                                pb.Controls["premia1"].Visible = true;

                            }
                        break;
                }
                // Hides the boxes of days past the month end. d1 carries on from dayMonth + 1, so
                // for a 28-day February pdz29 to pdz31 are hidden; the loop runs 31 - dayMonth
                // times.
                for (Int32 j = dayWeek + dayMonth-1; j < dayWeek + 31-1; j++) {
                    d1++;
                    if (d1 > 31)
                        break;
                    pb.Controls["pdz" + d1.ToString(CultureInfo.InvariantCulture)].Visible = false;
                    if(varPaint == 111) {
                        pb.Controls["ndz" + d1.ToString(CultureInfo.InvariantCulture)].Visible = false;
                        pb.Controls["odz" + d1.ToString(CultureInfo.InvariantCulture)].Visible = false;
                        pb.Controls["ddz" + d1.ToString(CultureInfo.InvariantCulture)].Visible = false;
                    }
                    if(varPaint == 112) {
                        pb.Controls["ddz" + d1.ToString(CultureInfo.InvariantCulture)].Visible = false;
                    }
                }
                // Default statuses by column: 2 for Saturday, 3 for Sunday, 1 for other days and 0
                // for blank cells. ka_statd rows then override these.
                d1 = 0;
                for(Int32 j = 0; j<6; j++)
                {
                    for(Int32 k=0; k<7; k++)
                    {
                        if (dayKalen[d1] > 0)
                        {
                            if (k == 5)
                                colorKalen[d1] = 2;
                            else if (k == 6)
                                colorKalen[d1] = 3;
                            else
                                colorKalen[d1] = 1;
                        }
                        else
                            colorKalen[d1] = 0;
                        d1++;
                    }
                }

                // Statuses are cleared so that days without a ka_statd row read as 0.
                Array.Clear(kolor, 0, kolor.Length);
                // Rows with a null rok match every year. When a null-year row and a dated row both
                // exist for the same day, the row read later wins in kolor and colorKalen.
                using(System.Data.IDbCommand cmd = DbFactory.GetCommand("select dzien,status from ka_statd where (rok is null or rok=:roki) and mc=:mies")) {
                    cmd.Parameters.Add(DbFactory.GetDataParameter("roki", rokKal));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("mies", mcKal));
                    using (DbDataAdapter adapter = DbFactory.GetDataAdapter(cmd))
                    {
                        try
                        {

                            var dbTable = new DataTable("ka_statd");
                            adapter.Fill(dbTable);
                            var dzien = new Int32[dbTable.Rows.Count];
                            var kolorD = new Int32[dbTable.Rows.Count];
                            if (dbTable.Rows.Count > 0)
                            {
                                Int32 l = 0;
                                foreach (DataRow row in dbTable.Rows)
                                {
                                    // The casts unbox to Int16, so both columns must arrive as
                                    // smallint. Another type, or a day outside 1 to 31 when kolor
                                    // is indexed, throws into the catch below.
                                    dzien[l] = (Int16) row[0];
                                    kolorD[l] = (Int16) row[1];
                                    kolor[(Int16) row[0] - 1] = (Int16) row[1];
                                    l++;
                                }
                                d1 = 0;
                                // Each cell whose day number matches a row takes that row's
                                // status.
                                foreach (Int32 dzd in dayKalen)
                                {
                                    for (Int32 i = 0; i < dzien.Length; i++)
                                    {
                                        if (dzd == dzien[i])
                                        {
                                            colorKalen[d1] = kolorD[i];
                                        }
                                    }
                                    d1++;
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                            // Query and conversion errors are shown with their stack trace;
                            // colorKalen keeps the column-based statuses, and kolor keeps whatever
                            // was stored before the error.
                            Messages.ShowMessage(ex.Message + "\n" + ex.StackTrace, "Komunikat", MessageBoxButtons.OK);
                        }
                    }
                }
                #endregion WyliczPasek
            }
            // The period is remembered even when neither block ran, so the next call compares
            // against it.
            oldRokKal = rokKal;
            oldMcKal = mcKal;
            // Rereads the row and repaints on every valid call, including a repeat of the same
            // period.
            ObliczHarm();
            pb.Refresh();
        }
        /// <summary>
        /// Handles a move to another row in the watched panel. It clears every total and per-day
        /// array so nothing from the previous row is shown, then recomputes from the new row if
        /// there is one and a period is loaded.
        /// </summary>
        public void BindingSourcePositionChanged(object sender, EventArgs e)
        {

            // When a master panel is present, a suspended binding or a sender that is not a
            // ControlPanelController ends the handler before anything is cleared. Otherwise the
            // row's nr_prac is stored as text on the picture box.
            if(panelBZA.SpecMasterPanel!=null) {
                if (panelBZA.SpecMasterPanel.ControlPanelController.IsBindingSuspended) return;
                if (sender == null)
                    return;
                var bs = sender as ControlPanelController;
                if (bs == null)
                    return;
                String nrPrac = bs.GetCellValue("nr_prac").ToString();
                this.pb.Nr_pracOld = nrPrac;
            }
            mcPodstch="";
            mcPodstur="";
            etatnom="";
            mPrznad = 0;
            rhmin = 0;
            // dnium and kop1 are cleared in place and keep their current lengths, which may be 0
            // after ObliczHarm found no array.
            for (Int32 i=0; i < dnium.Length; i++) {
                dnium[i] = false;
                if (i < kop1.Length)
                    kop1[i] = "";
            }
            dFirma=0;
            mFirma=0;
            rkoddni=0;
            rkodmin=0;
            rhdni=0;
            rhmin=0;
            rkdni=0;
            rkmin=0;
            mPraca=0;
            mNadl=0;
            mSpoz=0;
            mWypr=0;
            mDyzur=0;
            mPracaSw=0;
            mNoc=0;
            // With no rows the fields stay at zero; oldRokKal -1 means no period has been loaded
            // yet.
            if (this.panelBZA.ControlPanelController.Count > 0 && oldRokKal!=-1)
                ObliczHarm();
            pb.Refresh();
        }
        /// <summary>
        /// Loads the period chosen in the year-month combo. The value is split on dashes, the first
        /// part read as the year and the second as the month, so 2024-0003 gives 2024 and 3; any
        /// further parts are ignored.
        /// </summary>
        private void MyGraphHarmSelectedIndexChanged(object sender,EventArgs e) {
            // SelectedIndex -1, meaning nothing is selected, does nothing.
            if (((ComboBox)sender).SelectedIndex>=0) {
                Int32 rok=0,mc = 0;
                Int32 odczyt=0;
                String[] valueParts = ((ComboBox)sender).SelectedValue.ToString().Split('-');
                foreach(String xxx in valueParts) {
                    switch(odczyt) {
                        case 0:
                            int.TryParse(xxx, out rok);
                            break;
                        case 1:
                            int.TryParse(xxx, out mc);
                            break;
                    }
                    odczyt++;
                }
                // Only years after 2000 with a positive month pass, and unparsable parts stay 0
                // and fail this check. The year and month are passed to algorithm 13 before the
                // calendar switches.
                if (rok > 2000 && mc > 0) {
                    panelBZA.ControlPanelController.Algor.DodajZmienna("cb_rok", rok);
                    panelBZA.ControlPanelController.Algor.DodajZmienna("cb_mc", mc);
                    panelBZA.ControlPanelController.Algor.RunAlgor(13);
                    HarmRokMc(rok,mc);
                }
            }
        }
        /// <summary>
        /// Copies the current panelBZA row into the display fields and rebuilds HarmKolor from
        /// kolor; cell text that is not an integer becomes 0. Layouts 101/111, 102/112 and 103 each
        /// read a different set of cells.
        /// </summary>
        void ObliczHarm() {
            if (varPaint == 101 || varPaint == 111) {
                if (!int.TryParse(panelBZA.GetCellText("m_nom").ToString(), out m_nom))
                    m_nom = 0;
                if (!int.TryParse(panelBZA.GetCellText("d_firma").ToString(), out dFirma))
                    dFirma = 0;
                if (!int.TryParse(panelBZA.GetCellText("m_firma").ToString(), out mFirma))
                    mFirma = 0;
                if (!int.TryParse(panelBZA.GetCellText("rkod_dni").ToString(), out rkoddni))
                    rkoddni = 0;
                if (!int.TryParse(panelBZA.GetCellText("rkod_min").ToString(), out rkodmin))
                    rkodmin = 0;
                mcPodstch = panelBZA.GetCellText("mc_podstch").ToString();
                mcPodstur = panelBZA.GetCellText("mc_podstur").ToString();
                etatnom = panelBZA.GetCellText("etatnom").ToString();
                if (!int.TryParse(panelBZA.GetCellText("m_prznad").ToString(), out mPrznad))
                    mPrznad = 0;
                if (!int.TryParse(panelBZA.GetCellText("rhmin").ToString(), out rhmin))
                    rhmin = 0;
                
                // Cells that are not a bool array or string array give empty arrays, which the
                // drawing treats as having no per-day data.
                dnium = panelBZA.ControlPanelController.GetCellValue("dnium") as Boolean[] ?? new Boolean[0];
                kop1 = panelBZA.ControlPanelController.GetCellValue("kop1") as String[] ?? new String[0];
                if (!int.TryParse(panelBZA.GetCellText("rhdni").ToString(), out rhdni))
                    rhdni = 0;
                if (!int.TryParse(panelBZA.GetCellText("rhmin").ToString(), out rhmin))
                    rhmin = 0;
                if (!int.TryParse(panelBZA.GetCellText("rkdni").ToString(), out rkdni))
                    rkdni = 0;
                if (!int.TryParse(panelBZA.GetCellText("rkmin").ToString(), out rkmin))
                    rkmin = 0;
                // analit arrives as a brace-wrapped, comma-separated list, so {1,2,3} becomes
                // three fields. The field count picks how minutes are summed, and fewer than 24
                // fields leave every total at 0.
                var splt = panelBZA.GetCellText("analit").ToString().Replace("{", "").Replace("}", "").Split(',');
                mPraca = 0;
                mNadl = 0;
                mSpoz = 0;
                mWypr = 0;
                mDyzur = 0;
                mPracaSw = 0;
                mNoc = 0;
                // With 26 or 27 fields, fields 0–5 sum to mPraca, 6–11 to mNadl, 12–17 to mSpoz,
                // 18–23 to mWypr and 24–25 to mDyzur. mPracaSw repeats fields 4 and 5, and mNoc
                // sums the odd fields 1 to 11. Int32.Parse throws on any field that is not an
                // integer.
                if (splt.Length == 26 || splt.Length == 27) {
                    mPraca = (Int32.Parse(splt[0]) + Int32.Parse(splt[1]) + Int32.Parse(splt[2]) + Int32.Parse(splt[3]) + Int32.Parse(splt[4]) + Int32.Parse(splt[5]));
                    mNadl = (Int32.Parse(splt[6]) + Int32.Parse(splt[7]) + Int32.Parse(splt[8]) + Int32.Parse(splt[9]) + Int32.Parse(splt[10]) + Int32.Parse(splt[11]));
                    mSpoz = (Int32.Parse(splt[12]) + Int32.Parse(splt[13]) + Int32.Parse(splt[14]) + Int32.Parse(splt[15]) + Int32.Parse(splt[16]) + Int32.Parse(splt[17]));
                    mWypr = (Int32.Parse(splt[18]) + Int32.Parse(splt[19]) + Int32.Parse(splt[20]) + Int32.Parse(splt[21]) + Int32.Parse(splt[22]) + Int32.Parse(splt[23]));
                    mDyzur = (Int32.Parse(splt[24]) + Int32.Parse(splt[25]));
                    mPracaSw = (Int32.Parse(splt[4]) + Int32.Parse(splt[5]));
                    mNoc = (Int32.Parse(splt[1]) + Int32.Parse(splt[3]) + Int32.Parse(splt[5]) + Int32.Parse(splt[7]) + Int32.Parse(splt[9]) + Int32.Parse(splt[11]));
                }
                // With 24, 25 or more than 27 fields, mPraca is field 1 and mNadl field 18. mSpoz
                // sums fields 6–8, mWypr 9–11, mDyzur 16–17, mPracaSw 3–4, and mNoc is field 5.
                if (splt.Length == 24 || splt.Length == 25 ||  splt.Length > 27) { 
                    mPraca = Int32.Parse(splt[1]);
                    mNadl = Int32.Parse(splt[18]);
                    mSpoz = (Int32.Parse(splt[6]) + Int32.Parse(splt[7]) + Int32.Parse(splt[8]));
                    mWypr = (Int32.Parse(splt[9]) + Int32.Parse(splt[10]) + Int32.Parse(splt[11]));
                    mDyzur = (Int32.Parse(splt[16]) + Int32.Parse(splt[17]));
                    mPracaSw = (Int32.Parse(splt[3]) + Int32.Parse(splt[4]));
                    mNoc = Int32.Parse(splt[5]);
                }


                // For 101 and 111, a day with any nonzero status gets the absence color unless
                // dnium has 31 entries and marks that day true; otherwise the status picks the
                // color.
                for (Int32 j=0;j<31  ;j++)
                {
                    if (varPaint == 101  || varPaint == 111) {
                        if (kolor[j] > 0) {
                            if (dnium.Length < 31 || !dnium[j]) {
                                this.HarmKolor[j] = colorZZ1;
                                continue;
                            }
                        }
                    }
                    switch (kolor[j]) {
                    case 0:
                        this.HarmKolor[j] = colorXX1;
                        break;
                    case 1:
                        this.HarmKolor[j] = colorRo1;
                        break;
                    case 2:
                        this.HarmKolor[j] = colorSo1;
                        break;
                    case 3:
                        this.HarmKolor[j] = colorNd1;
                        break;
                    }
                }
            
            }
            #region 102
            if (varPaint == 102 || varPaint == 112) {
                if (!int.TryParse(panelBZA.GetCellText("m_nom").ToString(), out m_nom))
                    m_nom = 0;
                if (!int.TryParse(panelBZA.GetCellText("d_firma").ToString(), out dFirma))
                    dFirma = 0;
                if (!int.TryParse(panelBZA.GetCellText("m_firma").ToString(), out mFirma))
                    mFirma = 0;
                if (!int.TryParse(panelBZA.GetCellText("rkod_dni").ToString(), out rkoddni))
                    rkoddni = 0;
                if (!int.TryParse(panelBZA.GetCellText("rkod_min").ToString(), out rkodmin))
                    rkodmin = 0;
                etatnom = panelBZA.GetCellText("etatnom").ToString();
                if (!int.TryParse(panelBZA.GetCellText("rhmin").ToString(), out rhmin))
                    rhmin = 0;
                dnium = panelBZA.ControlPanelController.GetCellValue("dnium") as Boolean[] ?? new Boolean[0];
                if (!int.TryParse(panelBZA.GetCellText("rhdni").ToString(), out rhdni))
                    rhdni = 0;
                if (!int.TryParse(panelBZA.GetCellText("rhmin").ToString(), out rhmin))
                    rhmin = 0;
                // Layouts 102 and 112 accept only an eight-field analit: six fields summed into
                // mPraca and two into mDyzur. Any other count leaves both at 0.
                var splt = panelBZA.GetCellText("analit").ToString().Replace("{", "").Replace("}", "").Split(',');
                mPraca = 0;
                mDyzur = 0;
                if (splt.Length == 8) {
                    mPraca = (Int32.Parse(splt[0]) + Int32.Parse(splt[1]) + Int32.Parse(splt[2]) + Int32.Parse(splt[3]) + Int32.Parse(splt[4]) + Int32.Parse(splt[5]));
                    mDyzur = (Int32.Parse(splt[6]) + Int32.Parse(splt[7]));
                }
                for (Int32 j = 0; j < 31; j++) {
                    if (varPaint == 101 || varPaint == 111 ) {
                        if (kolor[j] > 0) {
                            if (dnium.Length < 31 || !dnium[j]) {
                                this.HarmKolor[j] = colorZZ1;
                                continue;
                            }
                        }
                    }
                    switch (kolor[j]) {
                        case 0:
                            this.HarmKolor[j] = colorXX1;
                            break;
                        case 1:
                            this.HarmKolor[j] = colorRo1;
                            break;
                        case 2:
                            this.HarmKolor[j] = colorSo1;
                            break;
                        case 3:
                            this.HarmKolor[j] = colorNd1;
                            break;
                    }
                }
            } 
            #endregion

            #region 103
            // Layout 103 reads its totals through the controller's GetCellValue rather than
            // GetCellText, and maps status straight to color without absence shading.
            if (varPaint == 103) {
                if (!int.TryParse(panelBZA.GetCellText("m_nom").ToString(), out m_nom))
                    m_nom = 0;
                if (!int.TryParse(panelBZA.ControlPanelController.GetCellValue("d_firma").ToString(),out dFirma))
                    dFirma=0;
                if (!int.TryParse(panelBZA.ControlPanelController.GetCellValue("m_firma").ToString(),out mFirma))
                    mFirma = 0;
                if (!int.TryParse(panelBZA.ControlPanelController.GetCellValue("rkod_dni").ToString(),out rkoddni))
                    rkoddni = 0;
                if (!int.TryParse(panelBZA.ControlPanelController.GetCellValue("rkod_min").ToString(),out rkodmin))
                    rkodmin = 0;

                for (Int32 j=0;j<31;j++) {
                    switch (kolor[j]) {
                        case 0 :
                            this.HarmKolor[j] = colorXX1;
                            break;
                        case 1 :
                            this.HarmKolor[j] = colorRo1;
                            break;
                        case 2:
                            this.HarmKolor[j] = colorSo1;
                            break;
                        case 3 :
                            this.HarmKolor[j] = colorNd1;
                            break;
                    }
                }

            }

            #endregion
        }

        /// <summary>
        /// Stamps the given panel's current row with the loaded year and month and with the master
        /// row's id; an empty panel is left unchanged. The cast requires the master id to be stored
        /// as a long.
        /// </summary>
        public void HarmUpdate(MyControlPanel myControlPanel) {
            if (myControlPanel.ControlPanelController.Count > 0) {
                Int64 id_ka_umowy = (Int64)myControlPanel.SpecMasterPanel.ControlPanelController.GetCellValue("id");
                Int16 rok = (Int16)oldRokKal;
                Int16 mc = (Int16)oldMcKal;
                myControlPanel.ControlPanelController.SetCellValue("rok",rok);
                myControlPanel.ControlPanelController.SetCellValue("mc",mc);
                myControlPanel.ControlPanelController.SetCellValue("id_ka_umowy",id_ka_umowy);
            }

        }
        /// <summary>
        /// Runs the layout's database function for the loaded period, reloads the panel's current
        /// row and redraws. The function is keyed by the master row's id, or for 103 by the row's
        /// own id. HarmRokMc gets the same period, so it only rereads totals and repaints.
        /// </summary>
        public void HarmRefresh(MyControlPanel myControlPanel) {
			// With no rows nothing is written, but the calendar is still recomputed below.
			if (myControlPanel.ControlPanelController.Count > 0) {
                // The row's own id is read first; it is the key for layout 103 and the record
                // refreshed afterwards.
                long idTmp=(long)myControlPanel.ControlPanelController.GetCellValue("id");
                long id_ka_umowy;
                Int16 rok;
                Int16 mc;
                switch (varPaint)
                {
                    case 101:
                    case 111:
                        id_ka_umowy = (long)myControlPanel.SpecMasterPanel.ControlPanelController.GetCellValue("id");
                        rok = (Int16)oldRokKal;
                        mc = (Int16)oldMcKal;
                        using (IDbCommand cmdHarmbza_update2 = DbFactory.GetCommand
                            (@"select * from place.harmbza_update2(:rokKal::smallint, :mcKal::smallint, :id_ka_umowy::bigint)"))
                        {
                            cmdHarmbza_update2.Parameters.Add(DbFactory.GetDataParameter(@"rokKal", rok));
                            cmdHarmbza_update2.Parameters.Add(DbFactory.GetDataParameter(@"mcKal", mc));
                            cmdHarmbza_update2.Parameters.Add(DbFactory.GetDataParameter(@"id_ka_umowy", id_ka_umowy));
                            cmdHarmbza_update2.ExecuteScalar();
                        }
                        break;
                    case 102:                    
                    case 112:
                        id_ka_umowy = (long)myControlPanel.SpecMasterPanel.ControlPanelController.GetCellValue("id");
                        rok = (Int16)oldRokKal;
                        mc = (Int16)oldMcKal;
                        using (IDbCommand cmdHarmpla_update2 = DbFactory.GetCommand
                            (@"select * from place.harmpla_update2(:rokKal::smallint, :mcKal::smallint, :id_ka_umowy::bigint)"))
                        {
                            cmdHarmpla_update2.Parameters.Add(DbFactory.GetDataParameter(@"rokKal", rok));
                            cmdHarmpla_update2.Parameters.Add(DbFactory.GetDataParameter(@"mcKal", mc));
                            cmdHarmpla_update2.Parameters.Add(DbFactory.GetDataParameter(@"id_ka_umowy", id_ka_umowy));
                            cmdHarmpla_update2.ExecuteScalar();
                        }
                        break;
                    case 103 :
                        rok = (Int16)oldRokKal;
                        mc = (Int16)oldMcKal;
                        using (IDbCommand cmdkalendarze_update2 = DbFactory.GetCommand
                            (@"select * from place.kalendarze_update2(:rokKal::smallint, :mcKal::smallint, :id::bigint)"))
                        {
                            cmdkalendarze_update2.Parameters.Add(DbFactory.GetDataParameter(@"rokKal", rok));
                            cmdkalendarze_update2.Parameters.Add(DbFactory.GetDataParameter(@"mcKal", mc));
                            cmdkalendarze_update2.Parameters.Add(DbFactory.GetDataParameter(@"id", idTmp));
                            cmdkalendarze_update2.ExecuteScalar();
                        }
                        break;
                    // Other layouts return before the recompute and repaint.
                    default:
                        return;
                }
			
                myControlPanel.ControlPanelController.RefreshRecord(new[] {idTmp});
            }
            HarmRokMc(oldRokKal,oldMcKal);
        }
        /// <summary>
        /// Fills a new month from the dictionary combo on the panel's first tool strip. Every day
        /// whose status is 1 gets the selected value in its pdz cell, and all other days get 0. The
        /// row is then saved, stamped with the period, passed to the layout's database function and
        /// reloaded, and the calendar is redrawn.
        /// </summary>
        public void HarmNowy(MyControlPanel controlPanel) {
            Control combo;
            switch (varPaint) {
                case 101:
                    // Each layout looks for its own dictionary combo inside the panel's first tool
                    // strip.
                    combo = DalvofenBuilder.FindBottomControl(controlPanel.ToolStrips[0], "HR05BZ_cb_slownik");
                    break;
                case 102:
                    combo = DalvofenBuilder.FindBottomControl(controlPanel.ToolStrips[0], "HR04BZ_cb_slownik");
                    break;
                case 111:
                    combo = DalvofenBuilder.FindBottomControl(controlPanel.ToolStrips[0], "HR05V2BZ_cb_slownik");
                    break;
                case 112:
                    combo = DalvofenBuilder.FindBottomControl(controlPanel.ToolStrips[0], "HR04V2BZ_cb_slownik");
                    break;
                case 103:
                    combo = DalvofenBuilder.FindBottomControl(controlPanel.ToolStrips[0], "HR03_cb_slownik");
                    break;
                default:
                    return;
            }
            if (combo != null) {
                Object Iksde = ((ComboBox) combo).SelectedValue;
                Int32 t1;
                // Does nothing unless the selected value is an integer (none chosen included).
                if (int.TryParse(Iksde?.ToString(),out t1)) {
                    Int32 t2 = 0;
                    // Walks 31 cells from the cell of the 1st, with t2 as the day number. Days
                    // inside the month with colorKalen 1 get the value, while Saturdays, Sundays,
                    // days whose ka_statd status is not 1 and days past dayMonth get 0. With
                    // dayMonth 30, pdz31 is set to 0.
                    for (Int32 i = dayWeek - 1; i < (dayWeek - 1) + 31; i++ ) {
                        t2++;
                        if (t2 > 31)
                            break;
                        if (colorKalen[i] == 1 && t2 <= dayMonth) {
                            controlPanel.ControlPanelController.SetCellValue("pdz"+t2.ToString(CultureInfo.InvariantCulture), Iksde); 
                        } else
                            controlPanel.ControlPanelController.SetCellValue("pdz"+t2.ToString(CultureInfo.InvariantCulture), 0);
                    }
                    // Uses the last loaded period, so HarmRokMc must have run before this.
                    Int16 rok = (Int16)oldRokKal;
                    Int16 mc = (Int16)oldMcKal;
                    controlPanel.ControlPanelController.SetCellValue("rok",rok);
                    controlPanel.ControlPanelController.SetCellValue("mc",mc);
                    Int64 id_ka_umowy;
                    Int64 id_ka_szablonu;
                    switch (varPaint) {
                        case 101:
                        case 111:
                            id_ka_umowy = (Int64)controlPanel.SpecMasterPanel.ControlPanelController.GetCellValue("id");
                            controlPanel.ControlPanelController.SetCellValue("id_ka_umowy",id_ka_umowy);
                            // Save runs before the UPDATE so the row has an id to read back. The
                            // UPDATE then writes the contract id and period to ka_harmbza for that
                            // id; errors are shown and the flow continues to the database
                            // function.
                            controlPanel.ControlPanelController.Save(controlPanel);
                            id_ka_szablonu = (Int64)controlPanel.ControlPanelController.GetCellValue("id");
                            using (IDbCommand dataCommand = DbFactory.GetCommand(@"UPDATE ka_harmbza SET id_ka_umowy=:id_ka_umowy, rok=:rokKal, mc=:mcKal WHERE id=:id")) {
                                dataCommand.Parameters.Add(DbFactory.GetDataParameter(@"id_ka_umowy", id_ka_umowy));
                                dataCommand.Parameters.Add(DbFactory.GetDataParameter(@"rokKal", rok));
                                dataCommand.Parameters.Add(DbFactory.GetDataParameter(@"mcKal", mc));
                                dataCommand.Parameters.Add(DbFactory.GetDataParameter(@"id", id_ka_szablonu));
                                try {
                                    dataCommand.ExecuteNonQuery();
                                } catch (Exception we) {
                                    Messages.ShowError(we.Message, "Błąd przy UPDATE ka_harmbza", true);
                                }
                                finally {
                                    dataCommand.Parameters.Clear();
                                }
                            }
                            using (IDbCommand cmdHarmbza_update2 = DbFactory.GetCommand
                                (@"select * from place.harmbza_update2(:rokKal::smallint, :mcKal::smallint, :id_ka_umowy::bigint)"))
                            {
                                cmdHarmbza_update2.Parameters.Add(DbFactory.GetDataParameter(@"rokKal", rok));
                                cmdHarmbza_update2.Parameters.Add(DbFactory.GetDataParameter(@"mcKal", mc));
                                cmdHarmbza_update2.Parameters.Add(DbFactory.GetDataParameter(@"id_ka_umowy", id_ka_umowy));
                                cmdHarmbza_update2.ExecuteScalar();
                            }
                            break;
                        case 102:
                        case 112:
                            id_ka_umowy = (Int64)controlPanel.SpecMasterPanel.ControlPanelController.GetCellValue("id");
                            controlPanel.ControlPanelController.SetCellValue("id_ka_umowy",id_ka_umowy);
                            controlPanel.ControlPanelController.Save(controlPanel);
                            id_ka_szablonu = (Int64)controlPanel.ControlPanelController.GetCellValue("id");
                            using (IDbCommand dataCommand = DbFactory.GetCommand(@"UPDATE ka_harmpla SET id_ka_umowy=:id_ka_umowy, rok=:rokKal, mc=:mcKal WHERE id=:id")) {
                                dataCommand.Parameters.Add(DbFactory.GetDataParameter(@"id_ka_umowy", id_ka_umowy));
                                dataCommand.Parameters.Add(DbFactory.GetDataParameter(@"rokKal", rok));
                                dataCommand.Parameters.Add(DbFactory.GetDataParameter(@"mcKal", mc));
                                dataCommand.Parameters.Add(DbFactory.GetDataParameter(@"id", id_ka_szablonu));
                                try {
                                    dataCommand.ExecuteNonQuery();
                                } catch (Exception we) {
                                    Messages.ShowError(we.Message, "Błąd przy UPDATE ka_harmpla", true);
                                }
                                finally {
                                    dataCommand.Parameters.Clear();
                                }
                            }
                            using (IDbCommand cmdHarmpla_update2 = DbFactory.GetCommand
                                (@"select * from place.harmpla_update2(:rokKal::smallint, :mcKal::smallint, :id_ka_umowy::bigint)"))
                            {
                                cmdHarmpla_update2.Parameters.Add(DbFactory.GetDataParameter(@"rokKal", rok));
                                cmdHarmpla_update2.Parameters.Add(DbFactory.GetDataParameter(@"mcKal", mc));
                                cmdHarmpla_update2.Parameters.Add(DbFactory.GetDataParameter(@"id_ka_umowy", id_ka_umowy));
                                cmdHarmpla_update2.ExecuteScalar();
                            }
                            break;
                        // Layout 103 saves and calls its function keyed by the row's own id, with
                        // no contract id.
                        case 103 :
                            controlPanel.ControlPanelController.Save(controlPanel);
                            id_ka_szablonu = (Int64)controlPanel.ControlPanelController.GetCellValue("id");
                            using (IDbCommand cmdkalendarze_update2 = DbFactory.GetCommand
                                (@"select * from place.kalendarze_update2(:rokKal::smallint, :mcKal::smallint, :id::bigint)"))
                            {
                                cmdkalendarze_update2.Parameters.Add(DbFactory.GetDataParameter(@"rokKal", rok));
                                cmdkalendarze_update2.Parameters.Add(DbFactory.GetDataParameter(@"mcKal", mc));
                                cmdkalendarze_update2.Parameters.Add(DbFactory.GetDataParameter(@"id", id_ka_szablonu));
                                cmdkalendarze_update2.ExecuteScalar();
                            }
                            break;
                        default:
                            return;
                    }
                    // HarmRokMc gets the loaded period again, so only the totals are reread and
                    // the calendar repainted.
                    controlPanel.ControlPanelController.RefreshRecord(new [] {id_ka_szablonu});
                    HarmRokMc(rok,mc);
                }
            } else
                switch (varPaint) {
                    // Layout 103 shows no message when its combo is not found.
                    case 101 :
                        Messages.ShowMessage("Combo HR05BZ_cb_slownik nie znalezione", "Komunikat", MessageBoxButtons.OK);
                        break;
                    case 102 :
                        Messages.ShowMessage("Combo HR04BZ_cb_slownik nie znalezione", "Komunikat", MessageBoxButtons.OK);
                        break;
                    case 111 :
                        Messages.ShowMessage("Combo HR05V2BZ_cb_slownik nie znalezione", "Komunikat", MessageBoxButtons.OK);
                        break;
                    case 112 :
                        Messages.ShowMessage("Combo HR04V2BZ_cb_slownik nie znalezione", "Komunikat", MessageBoxButtons.OK);
                        break;
                }
        }

        /// <summary>
        /// Sets the enable flags for layout 111's ndz, odz and ddz boxes. They take effect the next
        /// time HarmRokMc rebuilds the day boxes, which happens on a change of period, and
        /// HarmRokMc forces them to false for two IdFirm values.
        /// </summary>
        public void HarmBZEnable(Boolean ndzEnable, Boolean odzEnable, Boolean ddzEnable)
        {
            this.ndzEnable = ndzEnable;
            this.odzEnable = odzEnable;
            this.ddzEnable = ddzEnable;
        }
    }
}
