/*
 * Runs report algorithms, keeps their paged output in the MyImage spooler, and shows one page at a
 * time in a picture box with zoom, scroll bars and keyboard paging. The same pages can be printed
 * through PrintDocument, following the shared page-range, order and copy settings, sent as raw
 * text to a dot-matrix printer, or exported to PDF, Word, Excel and spool files. A report is
 * started from the report combo (cmdRapCB, then the selection form, then cmdRapRun) or from a
 * panel item (cmdRapGridRun); both paths end in cmdStart, which runs the algorithm, closes the
 * last page and shows it. Most methods share myImage, which holds the page lists, the search hits
 * (SLK) and the shown page number (nrStronyV), and myAlgor. InitPrinter and prnImage must run
 * before a preview or print, because they set the margins and the paper size in millimetres and
 * pixels that drawing relies on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.IO;
using System.Linq;
using System.ComponentModel;
using System.Resources;
using System.Text;
using Eden.Src.MyGraphics;
using Eden.Src.Gui.GDI;
using Eden.Src.Algors;
using Eden.Src.AlgorRuntime;
using System.Diagnostics;
using Eden.Src.Sql;
using Eden.Src.Fiscal;
using Eden.Src.Gui.Dialogs;
using System.Data;
using Npgsql;
using Eden.Src.Utils;
using System.Net.Mail;
using EASendMail;
using System.IO.Ports;
using Syncfusion.DocIO.DLS;
using Syncfusion.XlsIO;
using Syncfusion.Windows.Forms;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.PdfViewer;
using QualaTro.Algor.Utils;
using System.Data.Common;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO.Compression;
using Eden.Src.Gui.Folder;


namespace Eden.Src.Gui.Controls
{
    /// <summary>Kontrolka panelu</summary>
    public class MyPrinter : Panel, Eden.Src.Gui.IEdenControl, QualaTro.Algor.Utils.IPrinter
    {
        
        #region Pola

        /// <summary>
        /// Split container hosting the report: Panel1 holds the selection picture box and grid
        /// built by cmdRapCB, and Panel2 holds the read-only rich edit; cmdRapRun and cmdSpoolRead
        /// collapse Panel2 before showing pages.
        /// </summary>
        public MySplitContainer Panel { get; set; }

        /// <summary>
        /// Printer used for printing and raw text output. MyInitializeComponent sets it to the
        /// default printer, InitPrinter applies it only when an installed printer has exactly this
        /// name, and cmdDrukarka replaces it with the printer chosen in the shared print dialog.
        /// </summary>
        public string MyPrinterName = "";

        /// <summary>
        /// True only while a print call is in progress; it is reset to false when printing ends and
        /// on each early return from the page-range switch.
        /// </summary>
        public bool druk_printer;

        /// <summary>
        /// Number of times the page set is repeated in one print job. doc_PrintPage compares
        /// myImage.iCopies against it. It is set from MyCopiesCount and forced to 1 when the
        /// Collate setting is on.
        /// </summary>
        private int ileKopii = 1;

        public int Strona_druk { get; set; }
        /// <summary>
        /// Next page doc_PrintPage prints, counted from 1. A value of 0 makes doc_PrintPage end the
        /// job without printing. In search-hit mode it is the position among hit pages, and in
        /// collated part mode it is the number of the part being printed.
        /// </summary>
        private int strona_druk = 1;

        /// <summary>Ustawienia drukowania</summary>
        public PageSettings MyPageSettings;

        /// <summary>
        /// Column and row scales in percent, together with the copy count and orientation below.
        /// Report formats set them (values outside 20..200 fall back to 100), and writeSpoolVariant
        /// and readSpoolVariant carry them through spool files.
        /// </summary>
        public int MyHorizontalScale { get; set; } = 100;
        public int MyVerticalScale { get; set; } = 100;
        public int MyCopiesCount { get; set; } = 1;
        public PageOrientation MyPageOrientation { get; set; } = PageOrientation.Vertical;

        /// <summary>
        /// Graphics used to measure and lay out pages, passed to every new MyImage. It is either
        /// the printer's measurement graphics or a 1x1 bitmap at 600 dpi, and InitPrinter sets its
        /// unit to millimetres.
        /// </summary>
        private Graphics gPRN;

        /// <summary>
        /// Paper width read from the printer in device pixels. prnImage converts it to millimetres
        /// with the printer DPI.
        /// </summary>
        private int physicalwidth;

        private int physicalheight;

        /// <summary>
        /// Unprintable margins of the printer in whole millimetres, rounded up. prnImage rotates
        /// them into myImage.PaperMarg to match the page orientation.
        /// </summary>
        private Margins prnMarg;

        /// <summary>
        /// Printer's LandscapeAngle (0, 90 or 270), which selects how prnImage rotates the margins.
        /// readSpoolVariant overwrites it with 1 or 0.
        /// </summary>
        private int prnOrientation;

        /// <summary>
        /// Printer settings for the default printer. InitPrinter switches them to MyPrinterName
        /// when that printer is installed, and their IsValid decides whether real device sizes or
        /// A4 defaults are used.
        /// </summary>
        public PrinterSettings pSettings = new PrinterSettings();

        /// <summary>szerokosc papt</summary>
        private int paperPixWidth;

        /// <summary>wysokosc papt</summary>
        private int paperPixHeight;

        /// <summary>elementy raportu dla wydruku</summary>
        public MyImage myImage;

        /// <summary>algorytm raportu</summary>
        public IAlgorRuntime myAlgor;

        /// <summary>obraz do pokazu</summary>
        private MyPictureBox myPBox;

        /// <summary>skala</summary>
        private float myZoom = 1.0F;

        /// <summary>
        /// When true, a resize of the panel redraws the preview. cmdStart and cmdSpoolRead set it,
        /// and printing and most page moves clear it.
        /// </summary>
        private bool fView;

        /// <summary>
        /// Stream the current page's metafile is recorded into. myPBox_Paint replays it. cmdStart
        /// sets it to null so nothing is painted while a report runs, and a failed read-back also
        /// sets it to null so the error is shown once.
        /// </summary>
        public System.IO.MemoryStream ms;

        /// <summary>The page shown where a metafile records nothing (libgdiplus)</summary>
        private Bitmap pageBmp;

        /// <summary>Whether a metafile records what is drawn on it; libgdiplus records nothing, so pages are drawn onto bitmaps there</summary>
        public static readonly bool MetafileRecords = RecordsMetafile();

        /// <summary>
        /// A 1x1 button that keeps the keyboard focus, so paging keys and the mouse wheel reach
        /// keyButton_KeyDown and keyButton_MouseWheel while the preview is shown.
        /// </summary>
        private Button keyButton;

        /// <summary>
        /// The scroll bars move the picture box by negative offsets. Their Maximum is the zoomed
        /// page size, set by ZoomScroll.
        /// </summary>
        private HScrollBar hScrollBar1;

        private VScrollBar vScrollBar1;

        // wskazacz przesuwania diagramow
        private Point mouseDeltaDiagram;

        /// <summary>
        /// Frame of the diagram being dragged, in page pixels divided by the zoom. myPBox_Paint
        /// draws it, and the mouse handlers move or resize it.
        /// </summary>
        private Rectangle rectangleDiagram;

        /// <summary>
        /// Index in the shown page's line list of the diagram last double-clicked.
        /// </summary>
        private int iLineListStronaV = -1;

        /// <summary>
        /// Identifier of the diagram under the mouse; any value above 0 means a drag is in progress
        /// between MouseDown and MouseUp.
        /// </summary>
        private int selectedDiagram;

        /// <summary>
        /// True when the drag uses the right mouse button, which resizes the diagram instead of
        /// moving it.
        /// </summary>
        private bool shiftMouse;

        private long reportId;

        private List<string[]> warunkiSelekcji;

        MySelectionGrid selGrid;

        private List<IDbDataParameter> dbDataParams;

        private List<List<object>> tabelkaSelekcji;

        private string nazwaComba;

        private short numerAlgorytmuSelekcji;
        /// <summary>
        /// When true, the next run copies the scales, orientation and copies from the report
        /// format. It is false when the same report runs again, so that values the user set stay.
        /// </summary>
        private bool newParam = true;
        private string reportName = "RAPORT1";
        private string reportNameLong = "RAPORT1";
        public Dictionary<Control, List<Control>> listaPoint = new Dictionary<Control, List<Control>>();
        /// <summary>
        /// Set once a report has been chosen and its selection prepared. cmdStart refuses to run
        /// without it and clears it, so each run needs a new choice.
        /// </summary>
        private bool b_cmdStart = false;
        /// <summary>
        /// Search summary appended to the status strip text by myPBox_View. Space and an empty
        /// search clear it.
        /// </summary>
        private string textLeftTop = "";

        private MyPictureBox pictureBox1;
        private MyPictureBox pictureBox2;
        private MyComboBoxMc rm_a;
        private MyComboBoxMc rm_b;
        private MyComboBoxRok rok_c;
        private MyComboBoxRok rok_d;
        private Eden.Src.Gui.Controls.ToolStrip.MyToolCombo comboRaport;
        private RichEdit50 rtb;

        /// <summary>
        /// Page numbers of the part being printed in collated part mode. stronaPage indexes into
        /// it.
        /// </summary>
        private List<int> Part;
        private int stronaPage;
        /// <summary>
        /// True while cmdStart runs a report. It blocks Escape in ProcessCmdKey and blocks options
        /// and printing.
        /// </summary>
        private bool b_runStart;
        /// <summary>
        /// Number of pages OrderPage has already handed to cmdTxtWrite in this run, starting at 0.
        /// </summary>
        private int nrStronyD;

        /// <summary>
        /// Raised by PdfWrite before the save dialog opens. Handlers can fill the InitialDirectory
        /// and FileName of the SaveArgs, which the dialog then uses.
        /// </summary>
        public event Action<SaveArgs> BeforeSaved;

        #endregion

        // -- konstruktor   -------------------------------------------------
        // -------------------------------------------------------------------
        #region Konstruktor

        /// <summary>Konstruktor</summary>
        /// <param name="par">Parametry kontrolki</param>
        /// <param name="parent">Referencja do obiektu parent</param>
        public MyPrinter(ColumnParams par, Control parent)
        {
            // Order matters: MyInitializeComponent must set MyPrinterName and MyPageSettings
            // before InitPrinter reads them, and InitPrinter must create gPRN before MyImage is
            // built on it.
            MyInitializeComponent();
            this.Tag = parent;
            this.Name = "PRINTER";
            InitPrinter();


            myImage = new MyImage(gPRN, 0, 0, new Margins(0, 0, 0, 0), this);
            myAlgor = AlgorRuntimeFactory.Create(this, null);
            // prnImage sets the paper size in pixels. ZoomScroll multiplies the box's current size
            // by the zoom, so the box is set to paper size first. It is set to paper size again
            // afterwards, while the scroll bar maxima keep the zoomed size.
            prnImage();
            myPBox.Size = new Size(paperPixWidth, paperPixHeight);
            this.ZoomScroll();
            myPBox.Size = new Size(paperPixWidth, paperPixHeight);
            Validating += MyPrinter_Validating;
        }

        /// <summary>
        /// Cancels validation, and so keeps the focus in the preview, while the preview is visible
        /// and the algorithm's control panel has a child control that does not contain the focus.
        /// </summary>
        private void MyPrinter_Validating(object sender, CancelEventArgs e)
        {
            if (Visible && myAlgor.ControlPanel?.MyControlChild != null && !myAlgor.ControlPanel.MyControlChild.ContainsFocus)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Detaches itself first so it runs only once, then builds a selection grid for the
        /// grandparent control and puts it on top in Panel1.
        /// </summary>
        private void GetInstance_DalvofenCompleted(object sender, EventArgs e)
        {
            DalvofenBuilder.GetInstance.DalvofenCompleted -= GetInstance_DalvofenCompleted;
            selGrid = new MySelectionGrid(new ControlParams(), (IEdenControl)this.Parent.Parent);
            Panel.Panel1.Controls.Add(selGrid);
            selGrid.BringToFront();
        }

        #endregion

        #region Inicjalizacja

        /// <summary>Inicjalizacja komponentów</summary>
        private void MyInitializeComponent()
        {
            setMyZoom();

            this.SuspendLayout();

            this.Location = new Point(0, 0);
            this.Size = new Size(900, 620);
            this.Dock = DockStyle.Fill;
            this.BackColor = Color.FloralWhite;
            this.DoubleBuffered = true;

            MyPrinterName = new PrinterSettings().PrinterName;
            MyPageSettings = new PrinterSettings().DefaultPageSettings;

            this.Resize += new EventHandler(this.Panel_Resize);

            this.keyButton = new Button();
            this.hScrollBar1 = new HScrollBar();
            this.vScrollBar1 = new VScrollBar();

            this.keyButton.Location = new Point(1, 1);
            this.keyButton.Size = new Size(1, 1);
            this.keyButton.MouseWheel += new MouseEventHandler(this.keyButton_MouseWheel);
            this.keyButton.KeyDown += new KeyEventHandler(this.keyButton_KeyDown);
            this.Controls.Add(this.keyButton);

            this.MouseWheel += MyPrinter_MouseWheel; 

            this.hScrollBar1.Maximum = 1;
            this.hScrollBar1.Dock = DockStyle.Bottom;
            this.hScrollBar1.ValueChanged += new EventHandler(this.hScrollBar1_ValueChanged);
            this.hScrollBar1.Value = 0;
            this.hScrollBar1.Visible = false;

            this.vScrollBar1.Maximum = 1;
            this.vScrollBar1.Dock = DockStyle.Right;
            this.vScrollBar1.ValueChanged += new EventHandler(this.vScrollBar1_ValueChanged);
            this.vScrollBar1.Value = 0;
            this.vScrollBar1.KeyDown += new KeyEventHandler(this.vScrollBar1_Key);
            this.vScrollBar1.Visible = false;
            this.Controls.Add(this.vScrollBar1);

            this.Controls.Add(this.hScrollBar1);

            this.myPBox = new MyPictureBox();
            myPBox.Location = new Point(0, 0);
            myPBox.SizeMode = PictureBoxSizeMode.StretchImage;
            myPBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            myPBox.Paint += new PaintEventHandler(myPBox_Paint);
            myPBox.MouseDown += new MouseEventHandler(myPBox_MouseDown);
            myPBox.MouseUp += new MouseEventHandler(myPBox_MouseUp);
            myPBox.MouseMove += new MouseEventHandler(myPBox_MouseMove);
            myPBox.MouseDoubleClick += new MouseEventHandler(myPBox_MouseDoubleClick);
            this.Controls.Add(myPBox);

            this.ResumeLayout();

        }


        /// <summary>
        /// Wheel up moves one SmallChange up, stopping at Minimum. Wheel down moves one step only
        /// while the box bottom is still more than a step below the panel. Otherwise it jumps to
        /// Maximum minus panel height: with Maximum 2000, height 600 and step 75, the last
        /// wheel-down sets the value to 1400.
        /// </summary>
        private void MyPrinter_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
                if (vScrollBar1.Value > (vScrollBar1.Minimum + vScrollBar1.SmallChange))
                {
                    vScrollBar1.Value = vScrollBar1.Value - vScrollBar1.SmallChange;
                }
                else
                {
                    vScrollBar1.Value = vScrollBar1.Minimum;
                }
            }
            else
            {
                if ((vScrollBar1.Value < vScrollBar1.Maximum) && (myPBox.Bottom > (this.Height + vScrollBar1.SmallChange)))
                {
                    vScrollBar1.Value = vScrollBar1.Value + vScrollBar1.SmallChange;
                }
                else
                {
                    if (vScrollBar1.Maximum > this.Height)
                    { vScrollBar1.Value = vScrollBar1.Maximum - this.Height; }
                }
            }
            myPBox.Top = -vScrollBar1.Value;
        }

        /// <summary>Inicjalizacja obiektu drukowania</summary>
        private void InitPrinter()
        {
            // The requested printer's paper size, source and settings are copied only when its
            // exact name is installed; otherwise pSettings stays on the default printer.
            for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; i++)
            {
                if (MyPrinterName == PrinterSettings.InstalledPrinters[i])
                {
                    pSettings.PrinterName = PrinterSettings.InstalledPrinters[i];
                    pSettings.DefaultPageSettings.PaperSize = MyPageSettings.PaperSize;
                    pSettings.DefaultPageSettings.PaperSource = MyPageSettings.PaperSource;
                    pSettings.DefaultPageSettings.PrinterSettings = MyPageSettings.PrinterSettings;
                    break;
                }
            }

            // Margins of 7 mm are used when no valid printer exists, because the device values
            // below cannot be read.
            int pLeft = 7;
            int pTop = 7;
            int pRight = 7;
            int pBottom = 7;
            if (pSettings.IsValid)
            {
                gPRN = pSettings.CreateMeasurementGraphics();
                float pDpiX = gPRN.DpiX;
                float pDpiY = gPRN.DpiY;
                int pOriginXPixels;
                int pOriginYPixels;
                int pWidthPixels;
                int pHeightPixels;

                // The device context is read once for the device capabilities and released before
                // gPRN is used again, because a Graphics with an open HDC cannot draw.
                IntPtr hdc = gPRN.GetHdc();
                pOriginXPixels = NativeMethods.GetDeviceCaps(hdc, 112);
                pOriginYPixels = NativeMethods.GetDeviceCaps(hdc, 113);
                pWidthPixels = NativeMethods.GetDeviceCaps(hdc, 8);
                pHeightPixels = NativeMethods.GetDeviceCaps(hdc, 10);
                physicalwidth = NativeMethods.GetDeviceCaps(hdc, 110);
                physicalheight = NativeMethods.GetDeviceCaps(hdc, 111);
                gPRN.ReleaseHdc(hdc);

                // Device pixels are converted to millimetres as pixels / dpi * 25.4 and rounded
                // up: an offset of 100 pixels at 600 dpi is 4.23 mm, which becomes 5 mm.
                pLeft = (int)System.Math.Ceiling(((double)pOriginXPixels / (double)pDpiX) * 25.4);
                pTop = (int)System.Math.Ceiling(((double)pOriginYPixels / (double)pDpiY) * 25.4);
                // Right margin = physical width - printable width - left offset. With 4960, 4800
                // and 100 pixels at 600 dpi, 60 pixels is 2.54 mm, which becomes 3 mm. The bottom
                // margin is derived the same way from the heights.
                pRight = (int)System.Math.Ceiling((physicalwidth - pWidthPixels - pOriginXPixels) / pDpiX * 25.4);
                pBottom = (int)System.Math.Ceiling((physicalheight - pHeightPixels - pOriginYPixels) / pDpiY * 25.4);
            }
            else
            {
                // Without a valid printer, a 1x1 bitmap at 600 dpi serves as the measuring
                // surface, so layout still works in millimetres.
                Bitmap newBitmap = new Bitmap(1, 1);
                newBitmap.SetResolution(600, 600);
                gPRN = Graphics.FromImage(newBitmap);
            }

            // When the left, top and right margins are all 0, earlier margins are kept, or 5 mm is
            // used on the first call. The bottom margin is not checked here.
            if (pLeft == 0 && pTop == 0 && pRight == 0)
            {
                if (prnMarg == null)
                {
                    prnMarg = new Margins(5, 5, 5, 5);
                }
            }
            else
            {
                prnMarg = new Margins(pLeft, pRight, pTop, pBottom);
            }
            prnOrientation = pSettings.LandscapeAngle; //0 - portret;  90, 270 - poziom
            gPRN.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
        }

        /// <summary>Inicjalizacja elementow wydruku</summary>
        public void prnImage()
        {
            // For a landscape page (PageOrientation true), the margins follow the paper's
            // rotation. At 90 degrees the bottom margin becomes the left one and the left becomes
            // the top; at 270 the directions are reversed. Margins takes its values in the order
            // left, right, top, bottom.
            if (myImage.PageOrientation && prnOrientation == 90)
            {   //obrocenie o 90 stopni raportu przy ustawieniu poziom na drukarce obsluguj¹cej ladnie poziom
                myImage.PaperMarg = new Margins(prnMarg.Bottom, prnMarg.Top, prnMarg.Left, prnMarg.Right);
            }
            else if (myImage.PageOrientation && prnOrientation == 270)
            {
                myImage.PaperMarg = new Margins(prnMarg.Top, prnMarg.Bottom, prnMarg.Right, prnMarg.Left);
            }
            else
            {
                myImage.PaperMarg = new Margins(prnMarg.Left, prnMarg.Right, prnMarg.Top, prnMarg.Bottom);
            }
            // A4 in millimetres (210 x 297, swapped for landscape) is used when no printer can
            // give its physical size.
            myImage.PaperWidth = myImage.PageOrientation ? 297 : 210;
            myImage.PaperHeight = myImage.PageOrientation ? 210 : 297;
            if (pSettings.IsValid)
            {
                if (myImage.PageOrientation)
                {
                    // Physical width and height are swapped for landscape, so PaperWidth always
                    // runs along the page as printed.
                    myImage.PaperWidth = (int)Math.Round(((double)this.physicalheight / gPRN.DpiY) * 25.4, MidpointRounding.AwayFromZero);
                    myImage.PaperHeight = (int)Math.Round(((double)this.physicalwidth / gPRN.DpiX) * 25.4, MidpointRounding.AwayFromZero);
                }
                else
                {
                    myImage.PaperWidth = (int)Math.Round(((double)this.physicalwidth / gPRN.DpiX) * 25.4, MidpointRounding.AwayFromZero);
                    myImage.PaperHeight = (int)Math.Round(((double)this.physicalheight / gPRN.DpiY) * 25.4, MidpointRounding.AwayFromZero);
                }
            }
            using (Bitmap newBitmap = new Bitmap(1, 1))
            using (Graphics gTEMP = Graphics.FromImage(newBitmap))
            {
                // Pixel size of the preview page: 3 mm is added to the paper size, then the sum is
                // scaled by the bitmap graphics DPI, which is also used for the height. At 96 dpi
                // an A4 width gives (210+3)*96/25.4 = 805 pixels.
                paperPixWidth = (int)((myImage.PaperWidth + 3f) * gTEMP.DpiX / 25.4);
                paperPixHeight = (int)((myImage.PaperHeight + 3f) * gTEMP.DpiX / 25.4);
            }
            // Recomputes the report layout on the new paper size and margins.
            myImage.docReport();
        }

        #endregion

        #region MyPBox

        /// <summary>Ustawianie obrazu podgladu raportu</summary>
        public void myPBox_View()
        {
            // Nothing is drawn until an algorithm exists and has been executed, because the page
            // lists come from its run.
            if (myAlgor == null) { return; }
            if (!myAlgor.FAlgExec) { return; }
            if (myPBox == null) { return; }

            myPBox.Visible = false;
            myPBox.Size = new Size(paperPixWidth, paperPixHeight);
            // A fresh stream per view: the metafile recorded here is what myPBox_Paint replays
            // until the next view.
            ms = new System.IO.MemoryStream();
            Graphics Grpx;
            try
            {   //czasami pojawia sie wyjatek !!!
                // Creating graphics for the box can throw. The algorithm is then marked not
                // executed and the view ends without drawing.
                Grpx = myPBox.CreateGraphics();
            }
            catch (System.Exception)
            {
                myAlgor.FAlgExec = false;                
                return;
            }
            IntPtr hdc = Grpx.GetHdc();
            pageBmp?.Dispose();
            // A bitmap is used instead of a metafile where metafiles record nothing. The previous
            // bitmap is disposed first, and the new one is kept so paint can draw it.
            pageBmp = MetafileRecords ? null : new Bitmap(paperPixWidth, paperPixHeight);
            Image EMF = pageBmp ?? (Image)new Metafile(ms, hdc, new Rectangle(0, 0, paperPixWidth, paperPixHeight), MetafileFrameUnit.Pixel, EmfType.EmfOnly, "");
            using (Graphics emfGraphics = Graphics.FromImage(EMF))
            {
                // The bitmap holds the page as shown: what a metafile keeps left of and above its frame (the margins) too.
                if (EMF == pageBmp) emfGraphics.TranslateTransform(myImage.paperMarg.Left, myImage.paperMarg.Top);
                // MyGraph draws the page numbered nrStronyV onto the metafile or bitmap, then
                // PageView lets the algorithm act on the shown page.
                myImage.MyGraph(emfGraphics);
                myAlgor.PageView();
            }
            // The metafile object is disposed at once because its content stays in ms. The bitmap
            // is kept for painting.
            if (EMF != pageBmp) EMF.Dispose();
            Grpx.ReleaseHdc(hdc);
            Grpx.Dispose();

            // ZoomScroll scales the box to the zoom and sets the scroll bars. The box is shown
            // only after that, so the old size never flashes.
            ZoomScroll();
            myPBox.Visible = true;

            // The page counter goes to the status strip only for reports of more than one page.
            // Without a status strip three parents up, the run is marked aborted and not executed.
            if (myImage.nrStronyR > 1)
            {

                System.Windows.Forms.Control sscap = this.Parent.Parent.Parent.Controls["STATUSSTRIP"];
                if (sscap == null) 
                {
                  myAlgor.FAlgExec = false;
                  myAlgor.RunAbort = true;
                  return;
                }
                (sscap as MyStatusStrip).CustomText.Text =
                    "Strona " + myImage.nrStronyV.ToString() + "/" + myImage.nrStronyR.ToString() + "   " + "100" + " %" +
                    "  " + textLeftTop + "    " + OsInfoHelper.MemoryAvailable();
            }
        }

        /// <summary>Odswiezenie obrazu podgladu raportu</summary>
        private void myPBox_Paint(object sender, PaintEventArgs e)
        {
            // Nothing is painted before the first view or after the stream was dropped by a failed
            // read-back.
            if (ms != null)
            {
                if (myPBox.BackColor != Color.LightGray) { myPBox.BackColor = Color.LightGray; }
                // The stream is rewound before each read, because a previous paint left it at its
                // end.
                ms.Position = 0;
                Image EMF1;
                try
                {
                    EMF1 = pageBmp ?? (Image)new Metafile(ms);
                }
                catch (Exception ex)
                {
                    // The page cannot be read back (libgdiplus records no metafile content): said once, not painted.
                    ms = null;
                    Messages.ShowError("Nie można wyświetlić strony raportu.", ex);
                    return;
                }
                // The bitmap in pixels: libgdiplus clips an image drawn in millimetres wrongly where only part of the box
                // is painted (scrolled to or uncovered), and drew none of it there
                if (EMF1 == pageBmp) e.Graphics.DrawImage(EMF1, 0, 0, EMF1.Width * myZoom, EMF1.Height * myZoom);
                e.Graphics.PageUnit = GraphicsUnit.Millimeter;
                e.Graphics.ScaleTransform(myZoom, myZoom);
                if (EMF1 != pageBmp) e.Graphics.DrawImage(EMF1, myImage.paperMarg.Left, myImage.paperMarg.Top);

                // The frame of a dragged diagram is drawn under the same millimetre unit and zoom
                // transform, so it follows the zoom.
                if (selectedDiagram > 0)
                {
                    using (Pen pen = new Pen(Color.Black, 3.0F))
                    {
                        e.Graphics.DrawRectangle(pen, rectangleDiagram);
                    }
                }
                // The metafile built for this paint is disposed each time, while the kept bitmap
                // is not.
                if (EMF1 != pageBmp) EMF1.Dispose();
            }
        }

        /// <summary>Records a trial metafile: whether its stream got anything</summary>
        private static bool RecordsMetafile()
        {
            // Draws one line into a 1x1 metafile and checks, after the metafile is disposed,
            // whether anything reached the stream. The static field calls this once per process.
            using (var ms = new System.IO.MemoryStream())
            using (var bmp = new Bitmap(1, 1))
            using (var g = Graphics.FromImage(bmp))
            {
                IntPtr hdc = g.GetHdc();
                using (var mf = new Metafile(ms, hdc, new Rectangle(0, 0, 1, 1), MetafileFrameUnit.Pixel, EmfType.EmfOnly, ""))
                using (var mg = Graphics.FromImage(mf)) { mg.DrawLine(Pens.Black, 0, 0, 1, 1); }
                g.ReleaseHdc(hdc);
                return ms.Length > 0;
            }
        }

        #region Zoom

        /// <summary>Inicjalizacja skali zooma</summary>
        private void setMyZoom()
        {
            // The initial zoom is the screen scaling factor, e.g. 1.25 at 125 % scaling, so the
            // page appears at physical size.
            myZoom = (float)LayoutHelper.GetWindowsScreenScalingFactor(false);
        }

        #endregion

        #region Panel_Resize

        /// <summary>Reinicjalizacja wielkoœci obrazu w oknie, na jego zmianê</summary>
        /// <param name="sender">System.Object</param>
        /// <param name="e">System.EventArgs</param>
        private void Panel_Resize(object sender, EventArgs e)
        {
            // Scroll positions go back to the top-left, because the scroll bar maxima change with
            // the new size.
            vScrollBar1.Value = 0;
            hScrollBar1.Value = 0;
            if (fView)
            {
                myPBox_View();
            }
        }
        #endregion

        #region Zoom

        /// <summary>Kalkulowanie elementow klasy Zoom</summary>
        private void ZoomScroll()
        {
            // Multiplies the box's current size by the zoom, so callers set it to paper size
            // first; a second call without resetting would apply the zoom twice.
            myPBox.Width = (int)(myPBox.Width * MyZoom);
            myPBox.Height = (int)(myPBox.Height * MyZoom);

            // The horizontal bar shows only when the zoomed page is wider than the panel. Example:
            // 805 pixels at zoom 1.25 gives 1006; in a 900-pixel panel the bar shows with Maximum
            // 1006, LargeChange 900 and SmallChange 225, a quarter of the panel.
            int wReal = this.Size.Width;
            int wView = (int)(paperPixWidth * this.MyZoom);
            hScrollBar1.Visible = wView > wReal ? true : false;
            if (!hScrollBar1.Visible)
            {
                hScrollBar1.Value = 0;
                myPBox.Left = 0;
            }
            hScrollBar1.Maximum = wView;
            hScrollBar1.LargeChange = wReal;
            hScrollBar1.SmallChange = (int)Math.Ceiling((double)(wReal / 4f));
            hScrollBar1.Invalidate();

            // The same rule applies vertically, with a step of an eighth of the panel height: a
            // 600-pixel panel scrolls by 75 per wheel notch or key.
            int hReal = this.Size.Height;
            int hView = (int)(paperPixHeight * this.MyZoom);
            vScrollBar1.Visible = hView > hReal ? true : false;
            if (!vScrollBar1.Visible)
            {
                vScrollBar1.Value = 0;
                myPBox.Top = 0;
            }
            vScrollBar1.Maximum = hView;
            vScrollBar1.LargeChange = hReal;
            vScrollBar1.SmallChange = (int)Math.Ceiling((double)(hReal / 8f));
            vScrollBar1.Invalidate();
        }

        #endregion

        #region ScrollBars


        /// <summary>Obsluga przyciskow kierujacych panelem</summary>
        private void keyButton_MouseWheel(object Sender, MouseEventArgs e)
        {
            // Same stepping as the panel's own wheel handler, used while the key button holds the
            // focus.
            if (e.Delta > 0)
            {
                if (vScrollBar1.Value > (vScrollBar1.Minimum + vScrollBar1.SmallChange))
                {
                    vScrollBar1.Value = vScrollBar1.Value - vScrollBar1.SmallChange;
                }
                else
                {
                    vScrollBar1.Value = vScrollBar1.Minimum;
                }
            }
            else
            {
                if ((vScrollBar1.Value < vScrollBar1.Maximum) && (myPBox.Bottom > (this.Height + vScrollBar1.SmallChange)))
                {
                    vScrollBar1.Value = vScrollBar1.Value + vScrollBar1.SmallChange;
                }
                else
                {
                    if (vScrollBar1.Maximum > this.Height)
                    { vScrollBar1.Value = vScrollBar1.Maximum - this.Height; }
                }
            }
            myPBox.Top = -vScrollBar1.Value;
        }


        /// <summary>Obsluga przewijania obrazu w poziomie</summary>
        private void hScrollBar1_ValueChanged(object Sender, EventArgs e)
        {
            // The box moves opposite to the scroll value, so a value of 300 shows the page from
            // its pixel 300 onwards.
            myPBox.Left = -hScrollBar1.Value;
        }

        /// <summary>Obsluga przewijania obrazu - pionowo</summary>
        private void vScrollBar1_ValueChanged(object Sender, EventArgs e)
        {
            myPBox.Top = -vScrollBar1.Value;
        }

        /// <summary>
        /// When the vertical bar holds the focus, Left and Right move the horizontal bar by its
        /// step, stopping at 0 and at Maximum. Other keys go on to the paging keys.
        /// </summary>
        private void vScrollBar1_Key(object Sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Left)
            {
                e.Handled = true;
                if (this.hScrollBar1.Value > this.hScrollBar1.SmallChange)
                {
                    this.hScrollBar1.Value = this.hScrollBar1.Value - this.hScrollBar1.SmallChange;
                }
                else
                {
                    this.hScrollBar1.Value = hScrollBar1.Minimum;
                }
            }
            if (e.KeyCode == Keys.Right)
            {
                e.Handled = true;
                if (this.hScrollBar1.Value < (this.hScrollBar1.Maximum - this.hScrollBar1.SmallChange))
                {
                    this.hScrollBar1.Value = this.hScrollBar1.Value + this.hScrollBar1.SmallChange;
                }
                else
                {
                    this.hScrollBar1.Value = hScrollBar1.Maximum;
                }
            }
            // Pending messages are processed before the keys are passed on, so the scrolled
            // position is painted first.
            Application.DoEvents();
            if (!e.Handled)
            {
                keyButton_KeyDown(Sender, e);
            }
        }

        private void keyButton_KeyDown(object Sender, KeyEventArgs e)
        {
            // Paging keys. Home, End, F and P need Ctrl; Divide and D1 both go to the first page;
            // Oemtilde and Multiply go to the last.
            switch (e.KeyCode)
            {
                case Keys.Space:

                    // Space drops the search hits, so paging covers all pages again, and redraws
                    // the shown page.
                    e.Handled = true;
                    myImage.SLK = new Dictionary<int, Dictionary<int, List<int>>>();
                    textLeftTop = "";
                    myPBox_View();
                    break;

                case Keys.Add:

                    e.Handled = true;
                    cmdNextPage(Sender, e);
                    break;

                case Keys.Subtract:

                    e.Handled = true;
                    cmdPrevPage(Sender, e);
                    break;

                case Keys.Divide:
                case Keys.D1:

                    e.Handled = true;
                    cmdFirstPage(Sender, e);
                    break;

                case Keys.Oemtilde:
                case Keys.Multiply:

                    e.Handled = true;
                    cmdLastPage(Sender, e);
                    break;

                case Keys.Home:

                    if (e.Control == false) { break; }
                    e.Handled = true;
                    cmdFirstPage(Sender, e);
                    break;

                case Keys.End:

                    if (e.Control == false) { break; }
                    e.Handled = true;
                    cmdLastPage(Sender, e);
                    break;

                case Keys.F:

                    if (e.Control == false) { break; }
                    e.Handled = true;
                    cmdSeekText(Sender, e);
                    break;

                case Keys.P:

                    if (e.Control == false) { break; }
                    e.Handled = true;
                    cmdDrukarka(Sender, e);
                    break;

                case Keys.Escape:

                    // cmdStart leaves RunAbort true after a run, so Escape on a finished report
                    // closes its form or control. During a run the first Escape only asks the
                    // algorithm to stop.
                    if (myAlgor.RunAbort)
                    {
                        if (this.Parent.Parent.Parent is MyForm)
                        {
                            (this.Parent.Parent.Parent as MyForm).Close();
                        }
                        else
                        {
                            this.MyForm.IsRaport = false;
                            // The report window closes, as the Escape sent on ({Escape}) was to close it: Mono's
                            // SendKeys knows no {Escape}, and its {ESC} crashes the program under X11.
                            (this.Parent.Parent.Parent as MyControl)?.CloseControl();
                        }
                    }
                    else
                    {
                        myAlgor.RunAbort = true;
                    }
                    break;

                case Keys.F6:

                    e.Handled = true;
                    cmdNumerPage(Sender, e);
                    break;

                case Keys.F7:

                    e.Handled = true;
                    cmdSeekText(Sender, e);
                    break;

                case Keys.F8:

                    e.Handled = true;
                    cmdDrukarka(Sender, e);
                    break;

                case Keys.F11:

                    e.Handled = true;
                    cmdZoomB(Sender, e);
                    break;

                case Keys.F12:

                    e.Handled = true;
                    cmdZoomA(Sender, e);
                    break;
            }
        }

        /// <summary>funkcja przerwania pracuj¹cego raportu</summary>
        public void cmdRapStop(object sender, EventArgs e)
        {
            // Same two-step logic as Escape. Without a control panel child, each MyForm among the
            // parents is released and closed.
            if (myAlgor.RunAbort)
            {
                if (myAlgor.ControlPanel?.MyControlChild != null)
                {
                    myAlgor.ControlPanel.MyForm.IsRaport = false;
                    myAlgor.ControlPanel.MyControlChild.CloseControl();
                }
                else
                {
                    Control ctrl = this;
                    while (ctrl != null)
                    {
                        if (ctrl is MyForm)
                        {
                            ((MyForm)ctrl).IsRaport = false;
                            ((MyForm)ctrl).Close();
                        }
                        ctrl = ctrl.Parent;
                    }

                }
            }
            else
            {
                myAlgor.RunAbort = true;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // While a report is running, Escape is consumed here and goes no further; pending
            // messages are processed first.
            if (keyData == (Keys.Escape))
            {
                Application.DoEvents();
                if (b_runStart)
                {
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        

        /// <summary>Uruchomienie raportu</summary>
        public void cmdStart(object sender, EventArgs e)
        {
            // Runs the chosen report and leaves the preview on its last page. It needs b_cmdStart,
            // which it clears, and the same method serves the combo, the run button and panel
            // items.
            druk_printer = false;
            if (!b_cmdStart)
            {
                Messages.ShowMessage("Wybierz raport", "Komunikat", MessageBoxButtons.OK);
                return;
            }

            // Page lists are cleared before the run fills them again.
            myImage.ListStronaR.Clear();
            myImage.ListStronaV.Clear();

            // A selection grid on the form saves its current parameters before the run.
            Control ss = DalvofenBuilder.FindTopControl(this, typeof(MyForm));
            if (ss != null)
            {
                Control sscap = DalvofenBuilder.FindBottomControl(ss, "SelectionGrid");
                if (sscap is MySelectionGrid)
                {
                    (sscap as MySelectionGrid).DodajRaportParam_Click(null, EventArgs.Empty);
                }
            }

            this.ContextMenuStrip = null;

            Color bColor1 = Color.Transparent;
            Control capstatus = null;
            if (this.Parent != null)
            {
                // Assumes the status strip three parents up; its background colour is saved and
                // restored after the run.
                capstatus = this.Parent.Parent.Parent.Controls["STATUSSTRIP"];
                (capstatus as MyStatusStrip).CustomText.Text = "Strona " + myImage.nrStronyR.ToString() + "   " + "0" + " %";
                bColor1 = (capstatus as MyStatusStrip).BackColor;
                (capstatus as MyStatusStrip).ProgressBar.BackColor = Color.Green;
            }

            // An algorithm without a name ends the start here, after the status strip has already
            // been changed.
            if (myAlgor.AName.Length == 0) { return; }


            // The print, options and mail buttons and every drop-down button of the toolbar that
            // started the run are disabled during it, and enabled again after it, found by their
            // names.
            System.Windows.Forms.ToolStrip ttt = null;
            if (sender is ToolStripButton)
            { ttt = (sender as ToolStripButton).GetCurrentParent(); }
            if (sender is ToolStripMenuItem)
            { ttt = (sender as ToolStripMenuItem).GetCurrentParent(); }
            if (ttt != null)
            {
                foreach (var item in ttt.Items)
                {
                    if (item is ToolStripButton)
                    {
                        if ((item as ToolStripButton).Name == "TBRAPDRUKARKA")
                        { (item as ToolStripButton).Enabled = false; }
                        if ((item as ToolStripButton).Name == "TBRAPOPCJE")
                        { (item as ToolStripButton).Enabled = false; }
                        if ((item as ToolStripButton).Name == "TBRAPMAIL")
                        { (item as ToolStripButton).Enabled = false; }
                    }
                    if (item is ToolStripDropDownButton)
                    {
                        (item as ToolStripDropDownButton).Enabled = false;
                    }
                }
            }

            try
            {
                // The form is flagged as running a report for the whole run; the finally block
                // clears the flag even on errors.
                this.MyForm.IsRaport = true;
                b_cmdStart = false;
                b_runStart = true;

                // With the company-logo setting on, the logo image is added to the spool stream
                // before the pages.
                if (EdenPrinterSettings.GetInstance.CompanyLogo)
                {
                    myAlgor.EmfToSpoolStream("K:\\reports\\eden.png", "CompanyLogo");
                }

                // Paper and margins are recomputed, because the report format may have changed the
                // orientation since the last run.
                prnImage();
                myPBox.Size = new Size(paperPixWidth, paperPixHeight);
                this.ZoomScroll();
                myPBox.Size = new Size(paperPixWidth, paperPixHeight);
                keyButton.Focus();

                myImage.docReport();
                fView = true;
                if (this.Parent != null) { this.Parent.Visible = true; }

                // The old page stream is dropped, so paint shows nothing stale while pages are
                // being produced.
                ms = null;
                myAlgor.RunReport(myAlgor.AName, 0);
                if (!myAlgor.RunAbort)
                {
                    // The algorithm does not close the last page. Here it gets its footer, then
                    // goes into the spooler under its number. A filler entry of type EMP takes the
                    // space left above the footer: yBottom 280, yPosR 200 and footer height 30
                    // give 280-200-30+5 = 55.
                    if (myImage.ListStronaR.Count > 0)
                    {
                        if (myAlgor.NameFooter.Length > 0)
                        {
                            float tmax = myImage.yBottom - myImage.yPosR - myAlgor.HeightFooter + 5;
                            myImage.ListStronaR.Add(myAlgor.AName + ";" + "EMP" + ";" + tmax.ToString() + ";");
                            myAlgor.CurrentFooter = true;
                            myImage.yPosR = myImage.yBottom - myAlgor.HeightFooter;
                            myImage.yPosR_min = 0;
                            myAlgor.RunFooter();
                            myAlgor.CurrentFooter = false;
                        }
                        myImage.Spooler.Add(myImage.nrStronyR, myImage.ListStronaR);
                        // The last page also joins the last part, so collated part printing covers
                        // it.
                        if (myImage.SpoolPart.Count > 0)
                        {
                            myImage.SpoolPart[myImage.SpoolPart.Count - 1].Add(myImage.nrStronyR);
                        }
                    }
                    else
                    {
                        // A last page with no lines is not added, and the page count steps back
                        // over it.
                        myImage.nrStronyR--;
                    }
                }

                // The last page number becomes the viewing maximum, and cmdLastPage draws it.
                myImage.nrStronyVmax = myImage.nrStronyR;
                cmdLastPage(sender, e);
                myImage.nrStronyV = myImage.nrStronyR;
            }
            catch (Exception ex)
            {
                Messages.ShowError(ex.Message, ex, true);
            }
            finally
            {
                this.MyForm.IsRaport = false;
            }
            if (ttt != null)
            {
                foreach (var item in ttt.Items)
                {
                    if (item is ToolStripButton)
                    {
                        if ((item as ToolStripButton).Name == "TBRAPDRUKARKA")
                        { (item as ToolStripButton).Enabled = true; }
                        if ((item as ToolStripButton).Name == "TBRAPOPCJE")
                        { (item as ToolStripButton).Enabled = true; }
                        if ((item as ToolStripButton).Name == "TBRAPMAIL")
                        { (item as ToolStripButton).Enabled = true; }
                    }
                    if (item is ToolStripDropDownButton)
                    {
                        (item as ToolStripDropDownButton).Enabled = true;
                    }
                }
            }
            // The run flag is cleared only after the toolbar is enabled again. RunAbort set to
            // true marks the run finished, which makes the next Escape close the report.
            b_runStart = false;
            if (capstatus != null && myAlgor.FAlgExec && (capstatus as MyStatusStrip).CustomText != null)
            {
                (capstatus as MyStatusStrip).CustomText.Text = "Strona " + myImage.nrStronyR.ToString() + "   " + "100" + " %    " + OsInfoHelper.MemoryAvailable();
                (capstatus as MyStatusStrip).BackColor = bColor1;
                (capstatus as MyStatusStrip).ProgressBar.Value = 100;
            }
            myAlgor.RunAbort = true;
            // The key button takes the focus once the item that started the report is done with its click: a tool
            // button's mouse-up, which comes after its click, gives the focus to its panel.
            BeginInvoke(new Action(() => keyButton.Focus()));
        }

        /// <summary>
        /// Shows the help window, or reopens it if one already exists. The button's Tag carries the
        /// window name, which ZamknijOkno uses to find and close it.
        /// </summary>
        public void cmdPomoc(System.Object sender, System.EventArgs e)
        {
            string name1 = "Pomoc";
            if (Panel.Parent.Controls.ContainsKey(name1))
            { (Panel.Parent.Controls[name1] as MyControl).OpenControl(true); return; }
            MyControl cp = new MyControl(null, new Rectangle(100, 100, 805, 415), Panel, false);
            cp.Name = name1;
            cp.TextCaption = "Pomoc";
            cp.BringToFront();
            MyPictureBox pb = new MyPictureBox(new Eden.Src.Gui.PanelParams(), cp);
            pb.Name = "PB";
            Button btn = new Button();
            btn.Location = new Point(280, 340);
            btn.Size = new Size(240, 25);
            btn.Text = "OK";
            btn.Tag = name1;
            btn.Click += new EventHandler(this.ZamknijOkno);
            pb.Controls.Add(btn);
            Label lb = new Label();
            lb.Location = new Point(20, 20);
            lb.Size = new Size(800, 400);
            lb.BackColor = Color.Transparent;
            lb.Font = new Font("Verdana", 10, FontStyle.Regular);
            lb.Text = "Obsługa raportu jest intuicyjna.";
            pb.Controls.Add(lb);
            cp.Controls.Add(pb);
        }

        /// <summary>
        /// Releases the report flag and closes the window named in the clicked button's Tag.
        /// </summary>
        private void ZamknijOkno(object sender, EventArgs e)
        {
            this.Panel.MyForm.IsRaport = false;
            string name1 = (sender as Button).Tag.ToString();
            (this.Panel.Parent.Controls[name1] as MyControl).CloseControl();
        }

        /// <summary>Okno paramertrow raportu</summary>
        public void cmdOpcje(object sender, EventArgs e)
        {
            // Parameters cannot be changed while a report is running.
            if (b_runStart)
            {
                return;
            }
            MyPrinterParam.ShowParam(this);
        }

        /// <summary>
        /// Prints on MyPrinterName without showing the print dialog, which only carries the printer
        /// settings. cmdDrukarka calls it after setting the printer name.
        /// </summary>
        public void DrukarkaQR()
        {
            if ((myImage == null) || (myImage.nrStronyR == 0) || b_runStart) { return; }
            myAlgor.RunAbort = false;
            druk_printer = true;
            PrintDialog dlgSetPrinter = new PrintDialog();
            for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; i++)
            {
                if (this.MyPrinterName == PrinterSettings.InstalledPrinters[i])
                {
                    dlgSetPrinter.PrinterSettings.PrinterName = this.MyPrinterName;
                    break;
                }
            }
            PrintDocument pd = new PrintDocument();
            pd.DocumentName = reportName;
            MyPageSettings.PrinterSettings = dlgSetPrinter.PrinterSettings;
            pd.PrinterSettings = MyPageSettings.PrinterSettings;
            pd.PrintPage += new PrintPageEventHandler(this.doc_PrintPage);
            dlgSetPrinter.Document = pd;
            dlgSetPrinter.Document.DefaultPageSettings.Landscape = MyPageOrientation == PageOrientation.Horizontal;
            dlgSetPrinter.PrinterSettings.DefaultPageSettings.Landscape = dlgSetPrinter.Document.DefaultPageSettings.Landscape;
            // InitPrinter and prnImage run again, so the margins and paper size come from the
            // printer chosen above.
            InitPrinter();
            prnImage();

            // After a run, nrStronyV is 0 only before any page was shown; the last print start
            // page is then used as the current page.
            if (myImage.nrStronyV == 0 && strona_druk != 0)
            { myImage.nrStronyV = strona_druk; }

            // The shown page is saved and restored after printing, because doc_PrintPage moves
            // nrStronyV from page to page.
            var strona_temp = myImage.nrStronyV;
            ileKopii = MyCopiesCount;
            if (EdenPrinterSettings.GetInstance.Collate) { ileKopii = 1; }
            myImage.iCopies = 1;
            strona_druk = 1;
            // Only Current, Last, or All printed in reverse without search hits change the start
            // page here; every other range starts from page 1.
            if (EdenPrinterSettings.GetInstance.PageRange == PageRange.Current)
            {
                strona_druk = myImage.nrStronyV;
            }
            else if (myImage.SLK.Count == 0 && (EdenPrinterSettings.GetInstance.PageRange == PageRange.Last ||
                (EdenPrinterSettings.GetInstance.PageRange == PageRange.All && EdenPrinterSettings.GetInstance.ReversePageOrder)))
            {
                strona_druk = myImage.Spooler.Count;
            }
            // Print calls doc_PrintPage once per sheet until it sets HasMorePages to false, and
            // returns when the job has been spooled.
            pd.Print();
            myImage.nrStronyV = strona_temp;
            myAlgor.RunAbort = false;
            druk_printer = false;
            // A report may name a follow-up algorithm in the AlgDruk variable; it runs after
            // printing.
            if (myAlgor.IsVarNoEmpty("AlgDruk")) { myAlgor.RunAlgor(this.reportName, myAlgor.GetVariableValue("AlgDruk")); }
        }

        /// <summary>Uruchomienie drukarki</summary>
        public void cmdDrukarka(object sender, EventArgs e)
        {
            if (myImage.Spooler.Count == 0) { Messages.ShowMessage("Najpierw wygeneruj raport.", "Komunikat", MessageBoxButtons.OK); return; }
            if (!pSettings.IsValid) { Messages.ShowMessage("Brak ustawionej drukarki domyślnej", "Komunikat", MessageBoxButtons.OK); return; }

            // The control panel's algorithm 37 may name a report and a printer. If it names this
            // report, the first installed printer whose name contains the given text
            // (case-insensitive) is used through DrukarkaQR. The previous printer and page
            // settings are restored afterwards.
            if (myAlgor != null && myAlgor.ControlPanel != null)
            {
                // jezeli jest drukarkaQR i raportDruk === reportName => wydruk domyslnej
                myAlgor.ControlPanel.ControlPanelController.Algor.DodajZmienna("raportDruk", "");
                myAlgor.ControlPanel.ControlPanelController.Algor.DodajZmienna("drukarkaName", "");

                myAlgor.ControlPanel.ControlPanelController.RunAlgorAv(37);
                Application.DoEvents();

                string raportDruk = myAlgor.ControlPanel.ControlPanelController.Algor.GetVariableValue("raportDruk");
                string drukarkaName = myAlgor.ControlPanel.ControlPanelController.Algor.GetVariableValue("drukarkaName");

                if (reportName == raportDruk && !string.IsNullOrEmpty(drukarkaName))
                {
                    string saveMyPrinterName = this.MyPrinterName;
                    PageSettings psss = this.MyPageSettings;
                    for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; i++)
                    {
                        if (PrinterSettings.InstalledPrinters[i].ToUpper().Contains(drukarkaName.ToUpper()))
                        {
                            drukarkaName = PrinterSettings.InstalledPrinters[i];
                            break;
                        }
                    }
                    this.MyPrinterName = drukarkaName;

                    this.DrukarkaQR();

                    this.MyPrinterName = saveMyPrinterName;
                    this.MyPageSettings = psss;
                    return;
                }
            }

            if ((myImage == null) || (myImage.nrStronyR == 0) || b_runStart) { return; }
            myAlgor.RunAbort = false;
            druk_printer = true;
            // The printer comes from the shared print dialog held by the printer settings object,
            // not from a dialog shown here.
            PrintDialog dlgSetPrinter = EdenPrinterSettings.GetInstance.PrintDialog;
            this.MyPrinterName = EdenPrinterSettings.GetInstance.PrintDialog.PrinterSettings.PrinterName;
            // Printers listed as dot-matrix get the report as raw text after a confirmation; they
            // never get the graphic pages.
            if (DrukIgla(this.MyPrinterName))
            {
                if (Messages.ShowMessage("Czy chcesz drukować raport na drukarce igłowej ?", "Komunikat", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    cmdTxtWrite(sender, EventArgs.Empty);
                }
                return;
            }
            for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; i++)
            {
                if (this.MyPrinterName == PrinterSettings.InstalledPrinters[i])
                {
                    dlgSetPrinter.PrinterSettings.PrinterName = this.MyPrinterName;
                    dlgSetPrinter.PrinterSettings.DefaultPageSettings.PaperSize = MyPageSettings.PaperSize;
                    dlgSetPrinter.PrinterSettings.DefaultPageSettings.PaperSource = MyPageSettings.PaperSource;
                    dlgSetPrinter.PrinterSettings.DefaultPageSettings.PrinterSettings = MyPageSettings.PrinterSettings;
                    break;
                }
            }
            PrintDocument pd = new PrintDocument();
            pd.DocumentName = reportName;
            pd.PrinterSettings = MyPageSettings.PrinterSettings;
            pd.PrintPage += new PrintPageEventHandler(this.doc_PrintPage);
            dlgSetPrinter.Document = pd;
            dlgSetPrinter.Document.DefaultPageSettings.Landscape = MyPageOrientation == PageOrientation.Horizontal;
            dlgSetPrinter.PrinterSettings.DefaultPageSettings.Landscape = dlgSetPrinter.Document.DefaultPageSettings.Landscape;
            InitPrinter();
            prnImage();

            if (myImage.nrStronyV == 0 && strona_druk != 0)
            { myImage.nrStronyV = strona_druk; }

            var strona_temp = myImage.nrStronyV;
            ileKopii = MyCopiesCount;
            if (EdenPrinterSettings.GetInstance.Collate) { ileKopii = 1; }
            myImage.iCopies = 1;
            strona_druk = 1;
            if (EdenPrinterSettings.GetInstance.PageRange == PageRange.Current)
            {
                strona_druk = myImage.nrStronyV;
            }

            // With search hits, only pages containing hits are printed, in hit order, whatever the
            // page range.
            if (myImage.SLK.Count > 0)
            {
                pd.Print();
            }
            else
            {
                // Sets the first page, or the first part, for the range; doc_PrintPage steps on
                // from there. Each range's stepping rule lives in doc_PrintPage, so the two
                // switches must stay in step.
                switch (EdenPrinterSettings.GetInstance.PageRange)
                {
                    case PageRange.All:

                        if (EdenPrinterSettings.GetInstance.ReversePageOrder)
                        {
                            if (EdenPrinterSettings.GetInstance.Collate)
                            {
                                if (myImage.SpoolPart.Count > 0)
                                {
                                    // In collated part mode strona_druk counts parts and
                                    // stronaPage indexes pages within the current part.
                                    strona_druk = myImage.SpoolPart.Count; stronaPage = 0;
                                }
                                else
                                {
                                    strona_druk = myImage.Spooler.Count;
                                }
                            }
                            else
                            {
                                strona_druk = myImage.Spooler.Count;
                            }
                        }
                        else
                        {
                            if (EdenPrinterSettings.GetInstance.Collate)
                            {
                                if (myImage.SpoolPart.Count > 0)
                                {
                                    strona_druk = 1; stronaPage = 0;
                                    // Part holds the first part's pages; doc_PrintPage moves to
                                    // the next part after the copies of this one.
                                    Part = myImage.SpoolPart[0];
                                }
                                else
                                {
                                    strona_druk = 1;
                                }
                            }
                            else
                            {
                                strona_druk = 1;
                            }
                        }
                        break;

                    case PageRange.Current:

                        strona_druk = myImage.nrStronyV;
                        break;

                    case PageRange.First:

                        strona_druk = 1;
                        break;

                    case PageRange.Last:

                        strona_druk = myImage.Spooler.Count;
                        break;

                    case PageRange.FromTo:

                        if (EdenPrinterSettings.GetInstance.ReversePageOrder)
                        {
                            // The page range setting is clamped in place to 1..page count, so the
                            // dialog shows the clamped values next time.
                            if (EdenPrinterSettings.GetInstance.PageFrom < 1) { EdenPrinterSettings.GetInstance.PageFrom = 1; }
                            if (EdenPrinterSettings.GetInstance.PageTo > myImage.Spooler.Count) { EdenPrinterSettings.GetInstance.PageTo = myImage.Spooler.Count; }
                            strona_druk = EdenPrinterSettings.GetInstance.PageTo;
                        }
                        else
                        {
                            if (EdenPrinterSettings.GetInstance.PageFrom < 1) { EdenPrinterSettings.GetInstance.PageFrom = 1; }
                            if (EdenPrinterSettings.GetInstance.PageTo > myImage.Spooler.Count) { EdenPrinterSettings.GetInstance.PageTo = myImage.Spooler.Count; }
                            strona_druk = EdenPrinterSettings.GetInstance.PageFrom;
                        }
                        break;

                    case PageRange.Even:

                        if (EdenPrinterSettings.GetInstance.ReversePageOrder)
                        {
                            // Reverse even pages start at the last even page: with 7 pages the
                            // start is 6. With 1 page the start becomes 0, and doc_PrintPage then
                            // ends without printing.
                            strona_druk = myImage.Spooler.Count;
                            if (myImage.Spooler.Count % 2 == 1)
                            {
                                strona_druk--;
                                if (strona_druk < 0)
                                {
                                    druk_printer = false;
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // Forward even pages start at 2, and nothing prints when the report
                            // has fewer than 2 pages.
                            strona_druk = 2;
                            if (strona_druk > myImage.Spooler.Count)
                            {
                                druk_printer = false; return;
                            }
                        }
                        break;

                    case PageRange.Odd:

                        if (EdenPrinterSettings.GetInstance.ReversePageOrder)
                        {
                            // Reverse odd pages start at the last odd page: with 6 pages the start
                            // is 5.
                            strona_druk = myImage.Spooler.Count;
                            if (myImage.Spooler.Count % 2 == 0)
                            {
                                strona_druk--;
                                if (strona_druk <= 0)
                                {
                                    druk_printer = false;
                                    return;
                                }
                            }
                        }
                        else
                        {
                            strona_druk = 1;
                        }
                        break;

                    default:

                        druk_printer = false;
                        return;
                }
                pd.Print();
            }

            myImage.nrStronyV = strona_temp;
            myAlgor.RunAbort = false;
            druk_printer = false;
            if (myAlgor.IsVarNoEmpty("AlgDruk")) { myAlgor.RunAlgor(this.reportName, myAlgor.GetVariableValue("AlgDruk")); }
        }

        /// <summary>Drukowanie poszczegolnych stron</summary>
        private void doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Clearing fView keeps a resize during printing from redrawing the preview over the
            // page state.
            fView = false;
            // With search hits, strona_druk is the position among hit pages: for hit pages 3, 7
            // and 9, position 2 prints page 7. After the last hit, the whole set is repeated per
            // copy.
            if (myImage.SLK.Count > 0)
            {
                var i = 0;
                foreach (var strona1 in myImage.SLK)
                {
                    i++;
                    if (i == strona_druk)
                    {
                        myImage.nrStronyV = strona1.Key;
                        break;
                    }
                }
                myImage.MyPrint(e.Graphics);
                myAlgor.PageView();
                strona_druk++;
                if (strona_druk > myImage.SLK.Count)
                {
                    if (myImage.iCopies < ileKopii)
                    {
                        myImage.iCopies += 1;
                        strona_druk = 1;
                        e.HasMorePages = true;
                    }
                    else
                    {
                        e.HasMorePages = false;
                    }
                }
                else
                {
                    e.HasMorePages = true;
                }
            }
            else
            {
                // A start of 0 comes from a range with no page to print, and ends the job empty.
                if (strona_druk == 0)
                {
                    e.HasMorePages = false;
                    return;
                }
                switch (EdenPrinterSettings.GetInstance.PageRange)
                {
                    case PageRange.All:

                        if (EdenPrinterSettings.GetInstance.ReversePageOrder)
                        {
                            if (EdenPrinterSettings.GetInstance.Collate)
                            {
                                // Reverse collated printing of parts shows a message and prints
                                // nothing for this sheet.
                                if (myImage.SpoolPart.Count > 0)
                                {
                                    Messages.ShowMessage("Drukowanie nie zaimplementowane", "Komunikat", MessageBoxButtons.OK);
                                    break;
                                }
                                else
                                {
                                    // Without parts, each page is printed ileKopii times in a row
                                    // before stepping back one page; the copy counter resets to 1
                                    // for the next page.
                                    myImage.nrStronyV = strona_druk;
                                    myImage.MyPrint(e.Graphics);
                                    myAlgor.PageView();
                                    if (myImage.iCopies < ileKopii)
                                    {
                                        myImage.iCopies++;
                                        e.HasMorePages = true;
                                    }
                                    else
                                    {
                                        myImage.iCopies = 1;
                                        strona_druk--;
                                        if (strona_druk <= 0)
                                        {
                                            e.HasMorePages = false;
                                        }
                                        else
                                        {
                                            e.HasMorePages = true;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Reverse uncollated: pages from last to 1, then the whole run
                                // again for each further copy.
                                myImage.nrStronyV = strona_druk;
                                myImage.MyPrint(e.Graphics);
                                myAlgor.PageView();
                                strona_druk--;
                                if (strona_druk <= 0)
                                {
                                    if (myImage.iCopies < ileKopii)
                                    {
                                        myImage.iCopies++;
                                        strona_druk = myImage.Spooler.Count;
                                        e.HasMorePages = true;
                                    }
                                    else
                                    {
                                        e.HasMorePages = false;
                                    }
                                }
                                else
                                {
                                    e.HasMorePages = true;
                                }
                            }
                        }
                        else
                        {
                            if (EdenPrinterSettings.GetInstance.Collate)
                            {
                                if (myImage.SpoolPart.Count > 0)
                                {
                                    // Prints the parts' pages in order and repeats each whole part
                                    // for its copies before taking the next part. Parts [1,2] and
                                    // [3] with 2 copies give 1,2,1,2,3,3.
                                    myImage.nrStronyV = Part[stronaPage];
                                    myImage.MyPrint(e.Graphics);
                                    myAlgor.PageView();
                                    if (stronaPage < (Part.Count - 1))
                                    {
                                        stronaPage++;
                                        e.HasMorePages = true;
                                    }
                                    else
                                    {
                                        stronaPage = 0;
                                        if (myImage.iCopies < ileKopii)
                                        {
                                            myImage.iCopies++;
                                            e.HasMorePages = true;
                                        }
                                        else
                                        {
                                            myImage.iCopies = 1;
                                            if (strona_druk < myImage.SpoolPart.Count)
                                            {
                                                strona_druk++;
                                                Part = myImage.SpoolPart[strona_druk - 1];
                                                e.HasMorePages = true;
                                            }
                                            else
                                            {
                                                e.HasMorePages = false;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Collated without parts: each page is printed ileKopii times
                                    // in a row, then the next page.
                                    myImage.nrStronyV = strona_druk;
                                    myImage.MyPrint(e.Graphics);
                                    myAlgor.PageView();
                                    if (myImage.iCopies < ileKopii)
                                    {
                                        myImage.iCopies++;
                                        e.HasMorePages = true;
                                    }
                                    else
                                    {
                                        myImage.iCopies = 1;
                                        strona_druk++;
                                        if (strona_druk > myImage.Spooler.Count)
                                        {
                                            e.HasMorePages = false;
                                        }
                                        else
                                        {
                                            e.HasMorePages = true;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Forward uncollated: pages 1 to last, then the whole run again
                                // for each further copy.
                                myImage.nrStronyV = strona_druk;
                                myImage.MyPrint(e.Graphics);
                                myAlgor.PageView();
                                strona_druk++;
                                if (strona_druk > myImage.Spooler.Count)
                                {
                                    if (myImage.iCopies < ileKopii)
                                    {
                                        myImage.iCopies++;
                                        strona_druk = 1;
                                        e.HasMorePages = true;
                                    }
                                    else
                                    {
                                        e.HasMorePages = false;
                                    }
                                }
                                else
                                {
                                    e.HasMorePages = true;
                                }
                            }
                        }
                        break;

                    case PageRange.Current:

                        // Current, First and Last print one page, ileKopii times; the start page
                        // was chosen in cmdDrukarka.
                        myImage.nrStronyV = strona_druk;
                        myImage.MyPrint(e.Graphics);
                        myAlgor.PageView();
                        if (myImage.iCopies < ileKopii)
                        {
                            myImage.iCopies++;
                            e.HasMorePages = true;
                        }
                        else
                        {
                            e.HasMorePages = false;
                        }
                        break;

                    case PageRange.First:

                        myImage.nrStronyV = strona_druk;
                        myImage.MyPrint(e.Graphics);
                        myAlgor.PageView();
                        if (myImage.iCopies < ileKopii)
                        {
                            myImage.iCopies++;
                            e.HasMorePages = true;
                        }
                        else
                        {
                            e.HasMorePages = false;
                        }
                        break;

                    case PageRange.Last:

                        myImage.nrStronyV = strona_druk;
                        myImage.MyPrint(e.Graphics);
                        myAlgor.PageView();
                        if (myImage.iCopies < ileKopii)
                        {
                            myImage.iCopies++;
                            e.HasMorePages = true;
                        }
                        else
                        {
                            e.HasMorePages = false;
                        }
                        break;

                    case PageRange.FromTo:

                        if (EdenPrinterSettings.GetInstance.ReversePageOrder)
                        {
                            // From-to in reverse steps down from PageTo to PageFrom, and each
                            // further copy starts again at PageTo.
                            myImage.nrStronyV = strona_druk;
                            myImage.MyPrint(e.Graphics);
                            myAlgor.PageView();
                            strona_druk--;
                            if (strona_druk < EdenPrinterSettings.GetInstance.PageFrom)
                            {
                                if (myImage.iCopies < ileKopii)
                                {
                                    myImage.iCopies++;
                                    strona_druk = EdenPrinterSettings.GetInstance.PageTo;
                                    e.HasMorePages = true;
                                }
                                else
                                {
                                    e.HasMorePages = false;
                                }
                            }
                            else
                            {
                                e.HasMorePages = true;
                            }
                        }
                        else
                        {
                            myImage.nrStronyV = strona_druk;
                            myImage.MyPrint(e.Graphics);
                            myAlgor.PageView();
                            strona_druk++;
                            if (strona_druk > EdenPrinterSettings.GetInstance.PageTo)
                            {
                                if (myImage.iCopies < ileKopii)
                                {
                                    myImage.iCopies++;
                                    strona_druk = EdenPrinterSettings.GetInstance.PageFrom;
                                    e.HasMorePages = true;
                                }
                                else
                                {
                                    e.HasMorePages = false;
                                }
                            }
                            else
                            {
                                e.HasMorePages = true;
                            }
                        }
                        break;

                    case PageRange.Even:

                        if (EdenPrinterSettings.GetInstance.ReversePageOrder)
                        {
                            // Steps by two. When a reverse pass ends, the next copy starts from
                            // the last even page again, which is the page count minus 1 when the
                            // count is odd.
                            myImage.nrStronyV = strona_druk;
                            myImage.MyPrint(e.Graphics);
                            myAlgor.PageView();
                            strona_druk--;
                            strona_druk--;
                            if (strona_druk <= 0)
                            {
                                if (myImage.iCopies < ileKopii)
                                {
                                    myImage.iCopies++;
                                    strona_druk = myImage.Spooler.Count;
                                    if (myImage.Spooler.Count % 2 == 1)
                                    {
                                        strona_druk--;
                                    }
                                    e.HasMorePages = true;
                                }
                                else
                                {
                                    e.HasMorePages = false;
                                }
                            }
                            else
                            {
                                e.HasMorePages = true;
                            }
                        }
                        else
                        {
                            // Forward even pages: 2, 4, 6 and so on up to the page count, with
                            // each further copy starting at 2.
                            myImage.nrStronyV = strona_druk;
                            myImage.MyPrint(e.Graphics);
                            myAlgor.PageView();
                            strona_druk++;
                            strona_druk++;
                            if (strona_druk > myImage.Spooler.Count)
                            {
                                if (myImage.iCopies < ileKopii)
                                {
                                    myImage.iCopies++;
                                    strona_druk = 2;
                                    e.HasMorePages = true;
                                }
                                else
                                {
                                    e.HasMorePages = false;
                                }
                            }
                            else
                            {
                                e.HasMorePages = true;
                            }
                        }
                        break;

                    case PageRange.Odd:

                        if (EdenPrinterSettings.GetInstance.ReversePageOrder)
                        {
                            // Reverse odd pages step down by two, and a new copy starts from the
                            // last odd page, which is the page count minus 1 when the count is
                            // even.
                            myImage.nrStronyV = strona_druk;
                            myImage.MyPrint(e.Graphics);
                            myAlgor.PageView();
                            strona_druk--;
                            strona_druk--;
                            if (strona_druk <= 0)
                            {
                                if (myImage.iCopies < ileKopii)
                                {
                                    myImage.iCopies++;
                                    strona_druk = myImage.Spooler.Count;
                                    if (myImage.Spooler.Count % 2 == 0)
                                    {
                                        strona_druk--;
                                    }
                                    e.HasMorePages = true;
                                }
                                else
                                {
                                    e.HasMorePages = false;
                                }
                            }
                            else
                            {
                                e.HasMorePages = true;
                            }
                        }
                        else
                        {
                            // Forward odd pages: 1, 3, 5 and so on, with each further copy
                            // starting at 1.
                            myImage.nrStronyV = strona_druk;
                            myImage.MyPrint(e.Graphics);
                            myAlgor.PageView();
                            strona_druk++;
                            strona_druk++;
                            if (strona_druk > myImage.Spooler.Count)
                            {
                                if (myImage.iCopies < ileKopii)
                                {
                                    myImage.iCopies += 1;
                                    strona_druk = 1;
                                    e.HasMorePages = true;
                                }
                                else
                                {
                                    e.HasMorePages = false;
                                }
                            }
                            else
                            {
                                e.HasMorePages = true;
                            }
                        }
                        break;
                }
            }
            // A stop request from the algorithm ends the job after the page just printed, whatever
            // the range logic decided.
            if (myAlgor.RunAbort)
            {
                e.HasMorePages = false;
            }
        }

        /// <summary>Zwieksza obraz raportu</summary>
        public void cmdZoomA(object sender, EventArgs e)
        {
            // The zoom rises by 0.1 while the result stays below 4.0: from 3.95 the step to 4.05
            // is refused. Zooming out stops above 0.05 in the same way.
            float myZoomA = myZoom + .1F;
            if (myZoomA < 4.0F)
            {
                myZoom = myZoomA;
                myPBox_View();
            }
        }

        /// <summary>Zmniejsza obraz raportu</summary>
        public void cmdZoomB(object sender, EventArgs e)
        {
            float myZoomA = myZoom - .1F;
            if (myZoomA > .05F)
            {
                myZoom = myZoomA;
                myPBox_View();
            }
        }

        /// <summary>Nastepna strona</summary>
        public void cmdNextPage(object sender, EventArgs e)
        {
            // With search hits, moves to the first hit page in SLK order whose number is above the
            // shown one. Without hits, it moves one page forward up to the page count, keeping the
            // Current print page in step.
            if (myImage.SLK.Count > 0)
            {

                foreach (var strona1 in myImage.SLK)
                {
                    if (strona1.Key > myImage.nrStronyV)
                    {
                        myImage.nrStronyV = strona1.Key;
                        fView = false;
                        myPBox_View();
                        break;
                    }
                }
            }
            else
            {
                if (myImage.Spooler.Count > 0)
                {
                    if (myImage.nrStronyV < myImage.Spooler.Count)
                    {
                        myImage.nrStronyV = myImage.nrStronyV + 1;
                        if (EdenPrinterSettings.GetInstance.PageRange == PageRange.Current)
                        {
                            strona_druk = myImage.nrStronyV;
                        }
                        fView = true;
                        myPBox_View();
                    }
                }
            }
        }

        /// <summary>Poprzednia strona</summary>
        public void cmdPrevPage(object sender, EventArgs e)
        {
            // Takes the last hit page before the first one at or above the shown page, which
            // relies on hit pages being stored in ascending order, as cmdSeekText adds them. The
            // value -1 means there is no earlier hit.
            if (myImage.SLK.Count > 0)
            {
                int tstrona = -1;
                foreach (var strona1 in myImage.SLK)
                {
                    if (strona1.Key >= myImage.nrStronyV) { break; }
                    tstrona = strona1.Key;
                }
                if (!tstrona.Equals(-1))
                {
                    myImage.nrStronyV = tstrona;
                    fView = false;
                    myPBox_View();
                }
            }
            else
            {
                if (myImage.Spooler.Count > 0)
                {
                    if (myImage.nrStronyV > 1)
                    {
                        myImage.nrStronyV = myImage.nrStronyV - 1;
                        if (EdenPrinterSettings.GetInstance.PageRange == PageRange.Current)
                        {
                            strona_druk = myImage.nrStronyV;
                        }
                        fView = false;
                        myPBox_View();
                    }
                }
            }
        }

        /// <summary>Pierwsza strona</summary>
        public void cmdFirstPage(object sender, EventArgs e)
        {
            // The first hit page, or page 1, is shown. Nothing is redrawn when page 1 is already
            // shown.
            if (myImage.SLK.Count > 0)
            {
                foreach (var strona1 in myImage.SLK)
                {
                    myImage.nrStronyV = strona1.Key;
                    break;
                }
                fView = false;
                myPBox_View();
            }
            else
            {
                if (myImage.Spooler.Count > 0)
                {
                    if (myImage.nrStronyV > 1)
                    {
                        myImage.nrStronyV = 1;
                        if (EdenPrinterSettings.GetInstance.PageRange == PageRange.Current)
                        {
                            strona_druk = myImage.nrStronyV;
                        }
                        fView = false;
                        myPBox_View();
                    }
                }
            }
        }

        /// <summary>Ostania strona</summary>
        public void cmdLastPage(object sender, EventArgs e)
        {
            // The last key of SLK is taken as the last hit page. It is redrawn only when it
            // differs from the shown page.
            if (myImage.SLK.Count > 0)
            {
                var tstrona = -1;
                foreach (var strona1 in myImage.SLK)
                    tstrona = strona1.Key;
                if (tstrona != myImage.nrStronyV)
                {
                    myImage.nrStronyV = tstrona;
                    fView = false;
                    myPBox_View();
                }
            }
            else
            {
                if (myImage.Spooler.Count > 0)
                {
                    if (myImage.nrStronyV < myImage.Spooler.Count)
                    {
                        myImage.nrStronyV = myImage.Spooler.Count;
                        if (EdenPrinterSettings.GetInstance.PageRange == PageRange.Current)
                        {
                            strona_druk = myImage.nrStronyV;
                        }
                        fView = false;
                        myPBox_View();
                    }
                }
            }
        }

        /// <summary>Numer strony</summary>
        public void cmdNumerPage(object sender, EventArgs e)
        {
            // The input box returns the text "Cancel" when cancelled, which is treated as empty.
            // In search mode only an exact hit page number is accepted. Otherwise any number
            // outside 1..count goes to the last page: with 12 pages, entering 40 or 0 shows page
            // 12.
            if (this.MyForm.MyIB == null) { this.MyForm.MyIB = new MyInputBox(this.MyForm); }
            string tstrona = this.MyForm.MyIB.MyIB(sender, "Currency", "Podaj numer strony", "", "6");
            if (tstrona == "Cancel") { tstrona = ""; }
            if (!tstrona.Equals(""))
            {
                int ts;
                if (int.TryParse(tstrona, out ts))
                {
                    if (myImage.SLK.Count > 0)
                    {
                        foreach (var strona1 in myImage.SLK)
                        {
                            if (strona1.Key == ts)
                            {
                                myImage.nrStronyV = strona1.Key;
                                fView = false;
                                myPBox_View();
                            }
                        }
                    }
                    else
                    {
                        if (myImage.Spooler.Count > 0)
                        {
                            if (myImage.nrStronyV != ts)
                            {
                                if (ts > 0 && ts <= myImage.Spooler.Count)
                                {
                                    myImage.nrStronyV = ts;
                                }
                                else
                                {
                                    myImage.nrStronyV = myImage.Spooler.Count;
                                }

                                if (EdenPrinterSettings.GetInstance.PageRange == PageRange.Current)
                                {
                                    strona_druk = myImage.nrStronyV;
                                }
                                fView = false;
                                myPBox_View();
                            }
                        }
                    }
                }
                else
                {
                    Messages.ShowMessage("Podany numer strony jest błędny.", "Komunikat", MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>Znalezienie ciagu znakow w raporcie</summary>
        public void cmdSeekText(object sender, EventArgs e)
        {
            // Each search rebuilds the hits from scratch. An empty or cancelled search leaves them
            // empty, which returns paging to all pages.
            if (this.MyForm.MyIB == null) { this.MyForm.MyIB = new MyInputBox(this.MyForm); }
            string tsek = this.MyForm.MyIB.MyIB(sender, "TextBox", "Szukaj podany tekst", "", "");
            if (tsek == "Cancel") { tsek = ""; }
            myImage.SLK = new Dictionary<int, Dictionary<int, List<int>>>();
            tsek = tsek.Trim();
            if (!tsek.Equals(""))
            {
                int pstrona = 0;
                int sumx = 0;
                foreach (var PS in myImage.Spooler)
                {
                    Dictionary<int, List<int>> LK = new Dictionary<int, List<int>>();
                    int i1, kol, i2, _kol;
                    int zzz = -1;
                    // FindAll only serves to visit every line: the lambda always returns false,
                    // and zzz counts the line index within the page.
                    PS.Value.FindAll(linia =>
                    {
                        zzz++;
                        if (linia.Contains(tsek))
                        {
                            {
                                // The shown page is preferred when it has hits; otherwise the
                                // first page with hits is taken.
                                if (PS.Key == myImage.nrStronyV) { pstrona = PS.Key; }
                                if (pstrona == 0) { pstrona = PS.Key; }
                                List<int> K = new List<int> { };

                                _kol = -1;
                                i1 = -1;
                                while (true)
                                {
                                    // For each occurrence, the semicolons before it give its field
                                    // number, and fields from the third on are stored counted from
                                    // 0. In "x;d01;abc;def;", "def" starts at 10; the semicolons
                                    // at 1, 5, 9 and 13 give field 3, which is stored as 1. A
                                    // field is stored only once per run of matches in it.
                                    i1 = linia.IndexOf(tsek, i1 + 1);
                                    if (i1.Equals(-1)) { break; }
                                    kol = -1;
                                    i2 = -1;
                                    while (i2 < i1)
                                    {
                                        kol++;
                                        i2 = linia.IndexOf(';', i2 + 1);
                                        if (i2.Equals(-1)) { break; }
                                    }
                                    if (kol > 1)
                                    {
                                        if (kol != _kol)
                                        {
                                            K.Add(kol - 2);
                                            _kol = kol;
                                        }
                                    }
                                }
                                if (K.Count > 0)
                                {
                                    LK.Add(zzz, K);
                                }
                            }
                        }
                        return false;
                    });
                    if (LK.Count > 0)
                    {
                        myImage.SLK.Add(PS.Key, LK);
                    }
                    // The count shown is of lines with hits, not of single occurrences.
                    sumx += LK.Count;
                }
                if (myImage.SLK.Count > 0)
                {
                    textLeftTop = "                 Znalezione = " + sumx.ToString() + "  na " + myImage.SLK.Count.ToString() + " str.  ( SPACJA = wszystkie strony )";
                }
                else
                {
                    textLeftTop = "";
                }
                // The nearest hit page in the right direction is shown: the shown page is redrawn,
                // or paging moves forward or back to a hit.
                if (pstrona > 0)
                {
                    if (pstrona == myImage.nrStronyV)
                    {
                        fView = false;
                        myPBox_View();
                    }
                    else if (pstrona > myImage.nrStronyV)
                    {
                        cmdNextPage(sender, e);
                    }
                    else
                    {
                        cmdPrevPage(sender, e);
                    }
                }
            }
        }
        #endregion

        /// <summary>Odczyt raportu ze spoola</summary>
        public void cmdSpoolRead(object sender, EventArgs e)
        {
            // A fresh image and algorithm receive the spool file's content, so nothing of the
            // previous report stays.
            this.b_cmdStart = false;
            myImage = new MyImage(gPRN, 0, 0, new Margins(0, 0, 0, 0), this);
            myAlgor = AlgorRuntimeFactory.Create(this, null);
            myAlgor.RunAbort = false;
            myAlgor.MyPrinter = this;

            ReportSpooler rs;
            if (SpoolRead(out rs))
            {
                myImage.FormatReports = rs.FormatReports;
                myImage.RowsHeightReports = rs.RowsHeightReports;
                myImage.ColumnsLeftReports = rs.ColumnsLeftReports;
                myImage.Spooler = rs.Spooler;
                myImage.SpoolListaObject = rs.SpoolListaObject;
                myImage.SpoolColumnHide = rs.SpoolColumnHide;
                myImage.SpoolPart = rs.SpoolPart;
                myImage.SpoolFormatHF = rs.SpoolFormatHF;

                // Spool lists become arrays first, so readSpoolVariant can restore the report
                // name, orientation, copies and scales before the paper size is computed.
                this.SpoolObjectToVariant();
                this.readSpoolVariant();
                myAlgor.MySpooler(sender, reportName, 0, myImage);

                b_cmdStart = true;
                prnImage();

                myPBox.Size = new Size(paperPixWidth, paperPixHeight);
                this.ZoomScroll();
                myPBox.Size = new Size(paperPixWidth, paperPixHeight);
                myPBox_View();

                // The loaded spooler sets the page maximum, the selection form is hidden, and the
                // last page is shown with the focus on the key button.
                myImage.nrStronyVmax = myImage.Spooler.Count;
                myImage.docSpooler();
                if (selGrid != null)
                {
                    ((Control)selGrid).Visible = false;
                }
                if (pictureBox1 != null)
                {
                    pictureBox1.Visible = false;
                }
                fView = true;
                if (this.Parent != null) { this.Parent.Visible = true; }
                Panel.Panel2Collapsed = true;
                this.BringToFront();
                this.Visible = true;
                cmdLastPage(sender, e);
                keyButton.Focus();
            }
        }

        /// <summary>Zapis raportu do spoola</summary>
        public void cmdSpoolWrite(object sender, EventArgs e)
        {
            // The settings go into SpoolVariant, then into SpoolListaObject, which SpoolWrite
            // serializes; the order matters because the second step rebuilds the list from the
            // first.
            if (myImage != null)
            {
                writeSpoolVariant();
                SpoolVariantToObject();
                SpoolWrite();
            }
        }

        /// <summary>Zapisanie obiektu SpoolListaObject do SpoolVariant</summary>
        public void SpoolObjectToVariant()
        {
            // Copies each list value into an array under the same key. The dictionary is replaced
            // even when there are no lists.
            myImage.SpoolVariant = new Dictionary<string, object[]>();
            if (myImage.SpoolListaObject.Count > 0)
            {
                foreach (var llo in myImage.SpoolListaObject)
                {
                    object[] _oo = new object[llo.Value.Count];
                    for (int i = 0; i < _oo.Length; i++)
                    {
                        _oo[i] = llo.Value[i];
                    }
                    myImage.SpoolVariant.Add(llo.Key, _oo);
                }
            }
        }

        /// <summary>Zapisanie obiektu SpoolVariant do SpoolListaObject</summary>
        public void SpoolVariantToObject()
        {
            // Only string, long, int, decimal, DateTime and bool values are kept, and DBNull
            // becomes an empty string. Values of any other type are dropped from the list, so the
            // list can come out shorter than its array.
            myImage.SpoolListaObject = new Dictionary<string, List<object>>();
            if (myImage.SpoolVariant.Count > 0)
            {
                foreach (var svv in myImage.SpoolVariant)
                {
                    List<object> _oo = new List<object>();
                    foreach (var vv in svv.Value)
                    {
                        Type _t = vv.GetType();
                        if (_t == typeof(string) || _t == typeof(long) || _t == typeof(int) ||
                            _t == typeof(decimal) || _t == typeof(DateTime) || _t == typeof(bool))
                        {
                            _oo.Add(vv);
                        }
                        if (_t == typeof(DBNull))
                        {
                            _oo.Add(string.Empty);
                        }
                    }
                    myImage.SpoolListaObject.Add(svv.Key, _oo);
                }
            }
        }

        /// <summary>Odczyt SpoolVariant</summary>
        public void readSpoolVariant()
        {
            // Each value is cast to the expected type; a stored value of another type throws an
            // exception here.
            dynamic[] _oo;
            if (myImage.SpoolVariant.TryGetValue("reportName", out _oo))
            {
                reportName = (string)_oo[0];
            }
            if (myImage.SpoolVariant.TryGetValue("PageOrientation", out _oo))
            {
                if ((bool)_oo[0])
                {
                    MyPageOrientation = PageOrientation.Horizontal;
                }
                else
                {
                    MyPageOrientation = PageOrientation.Vertical;
                }
                myImage.PageOrientation = (bool)_oo[0];
                if (myImage.PageOrientation)
                { prnOrientation = 1; }
                else
                { prnOrientation = 0; }
            }
            if (myImage.SpoolVariant.TryGetValue("CopiesCount", out _oo))
            {
                MyCopiesCount = (int)_oo[0];
            }
            if (myImage.SpoolVariant.TryGetValue("HorizontalScale", out _oo))
            {
                MyHorizontalScale = (int)_oo[0];
                myImage.formatReportV.ColumnScale = (int)_oo[0];
            }
            if (myImage.SpoolVariant.TryGetValue("VerticalScale", out _oo))
            {
                MyVerticalScale = (int)_oo[0];
                myImage.formatReportV.RowScale = (int)_oo[0];
            }
            if (myImage.SpoolVariant.TryGetValue("CopiesCount", out _oo))
            {
                MyCopiesCount = (int)_oo[0];
            }
            if (myImage.SpoolVariant.TryGetValue("HorizontalScale", out _oo))
            {
                MyHorizontalScale = (int)_oo[0];
                myImage.formatReportV.ColumnScale = (int)_oo[0];
            }
            if (myImage.SpoolVariant.TryGetValue("VerticalScale", out _oo))
            {
                MyVerticalScale = (int)_oo[0];
                myImage.formatReportV.RowScale = (int)_oo[0];
            }
        }

        /// <summary>Zmiana obiektu Spooler na SpoolVariant</summary>
        public void writeSpoolVariant()
        {
            // Each key is removed before being added, so the new value replaces the old one
            // instead of throwing on a duplicate key.
            var _oo1 = new object[1];
            _oo1[0] = reportName;
            if (myImage.SpoolVariant.ContainsKey("reportName"))
            {
                myImage.SpoolVariant.Remove("reportName");
            }
            myImage.SpoolVariant.Add("reportName", _oo1);

            var _oo2 = new object[1];
            switch (MyPageOrientation)
            {
                case PageOrientation.Vertical: _oo2[0] = false;
                    break;
                case PageOrientation.Horizontal: _oo2[0] = true;
                    break;
            }
            if (myImage.SpoolVariant.ContainsKey("PageOrientation"))
            {
                myImage.SpoolVariant.Remove("PageOrientation");
            }
            myImage.SpoolVariant.Add("PageOrientation", _oo2);

            var _oo3 = new object[1];
            _oo3[0] = MyCopiesCount;
            if (myImage.SpoolVariant.ContainsKey("CopiesCount"))
            {
                myImage.SpoolVariant.Remove("CopiesCount");
            }
            myImage.SpoolVariant.Add("CopiesCount", _oo3);

            var _oo4 = new object[1];
            _oo4[0] = MyVerticalScale;
            if (myImage.SpoolVariant.ContainsKey("VerticalScale"))
            {
                myImage.SpoolVariant.Remove("VerticalScale");
            }
            myImage.SpoolVariant.Add("VerticalScale", _oo4);

            var _oo5 = new object[1];
            _oo5[0] = MyHorizontalScale;
            if (myImage.SpoolVariant.ContainsKey("HorizontalScale"))
            {
                myImage.SpoolVariant.Remove("HorizontalScale");
            }
            myImage.SpoolVariant.Add("HorizontalScale", _oo5);
        }

        /// <summary>otwarcie pdf </summary>
        public void cmdPdfRead(object sender, EventArgs e)
        {
            {
                // Opens the chosen PDF with the program the system associates with it, and passes
                // its path to the algorithm as MyOpenFile.
                OpenFileDialog saveFD = new OpenFileDialog();
                saveFD.Filter = "Pliki Pdf (*.pdf)|*.pdf";
                if (saveFD.ShowDialog() != DialogResult.OK)
                { return; }                
                Process.Start(saveFD.FileName);
                DodajZmienna("MyOpenFile", saveFD.FileName);
                myAlgor.MyPathMyFile(saveFD.FileName);
            }
        }

        /// <summary>Wysylka raportu do syncfusion word</summary>
        public Syncfusion.DocIO.DLS.IWTable cmdWordSyncWriteTable(object sender, EventArgs e)
        {
            // With pages, builds the report as a Word table (version 2010). Without pages, returns
            // an empty table in a new document, so callers always get a table.
            if (myImage.nrStronyVmax > 0)
            {
                {
                    MyWordSyncfusion ms = new MyWordSyncfusion();
                    return ms.CreateWordSyncTable("xxx.doc", myImage, myAlgor, this, "2010");
                }
            }
            WordDocument doc = new WordDocument();
            IWSection section = doc.AddSection();
            return section.AddTable();
        }


        public Syncfusion.DocIO.DLS.WordDocument cmdWordSyncWriteDoc(object sender, EventArgs e)
        {
            if (myImage.nrStronyVmax > 0)
            {
                MyWordSyncfusion ms = new MyWordSyncfusion();
                return ms.CreateWordSyncDoc("xxx.doc", myImage, myAlgor, this, "2010");
            }
            return new WordDocument();
        }


        /// <summary>Wysylka raportu do syncfusion word</summary>
        public void cmdWordSyncWrite(object sender, EventArgs e)
        {
            // Asks for the Word version. Anything other than 2007 or 2010, including cancel, means
            // 2003 and a .doc file; the other two give .docx.
            if (Program.Demo)
            {
                Messages.ShowMessage("W wersji DEMO korzystanie z formatu DOC jest zablokowane", "Komunikat", MessageBoxButtons.OK);
                return;
            }
            if (myImage.nrStronyVmax > 0)
            {
                string k = "2003";
                if (this.MyForm.MyIB == null) { this.MyForm.MyIB = new MyInputBox(this.MyForm); }
                k = this.MyForm.MyIB.MyIB(sender, "TextBox", "Podaj wersje doc : 2003 lub 2007 lub 2010", k, "");
                if (k == "Cancel") { k = ""; }
                k = k.Replace("\"", "").Trim();
                if (k != "2007" && k != "2010")
                { k = "2003"; }

                SaveFileDialog saveFD = new SaveFileDialog();
                if (k == "2003")
                {
                    saveFD.Filter = "Pliki DOC (*.doc)|*.doc";
                    saveFD.DefaultExt = "doc";
                }
                if (k == "2007")
                {
                    saveFD.Filter = "Pliki DOC (*.docx)|*.docx";
                    saveFD.DefaultExt = "docx";
                }
                if (k == "2010")
                {
                    saveFD.Filter = "Pliki DOC (*.docx)|*.docx";
                    saveFD.DefaultExt = "docx";
                }
                if (saveFD.ShowDialog() != DialogResult.OK)
                { return; }

                // The chosen path is passed through NextDelete. Its result is both the path
                // recorded for the export and the file written. The preview is hidden while the
                // document is built.
                var pathName = EdenControlsEventMethods.NextDelete(saveFD.FileName, true);
                Eden.Src.AlgorEngine.RodoHelper.MyExportRodo("word", this.reportName, false, true, false, this.reportNameLong, "", pathName, "");
                myPBox.Visible = false;
                MyWordSyncfusion ms = new MyWordSyncfusion();
                ms.CreateWordSync(pathName, myImage, myAlgor, this, k);
                myPBox.Visible = true;
            }
        }

        /// <summary>Dla podanej nazwy drukarki sprawdza czy jest ona drukarka igla</summary>
        private bool DrukIgla(string printerName)
        {
            // Reads a comma-separated list of name fragments; the printer counts as dot-matrix
            // when its name contains any fragment, compared case-sensitively. A read error is
            // shown and the answer is false.
            const string query = " select wartosc from iksys.parametry where kod = 'DRUKIGLA' ";
            string igly = "";
            using (IDbCommand cmd = DbFactory.GetCommand(query))
            {
                try
                {
                    using (IDataReader odr = cmd.ExecuteReader())
                    {
                        if (odr.RecordsAffected < 1 && odr.Read())
                        {
                            igly = odr[0].ToString();
                        }
                    }
                }
                catch (Exception ex)
                {
                    Messages.ShowError(ex.Message, "Błąd przy czytaniu iksys.parametry");
                }
            }

            if (!string.IsNullOrEmpty(igly))
            {
                var iglys = igly.Split(',');
                foreach (var igla in iglys)
                {
                    if (printerName.Contains(igla)) { return true; }
                }
            }
            return false;
        }

        // -------------- zapis tekstowy na drukarke 
        public void cmdTxtWrite(object sender, EventArgs e)
        {
            // Text goes to a file in the local application folder, then the file is sent to the
            // printer as raw data.
            string saveFile = Path.Combine(LocalAppPathProvider.GetLocalPath(), "testowy.txt");
            saveFile = EdenControlsEventMethods.NextDelete(saveFile, true);
            System.IO.FileStream stream = new FileStream(saveFile, FileMode.Append, FileAccess.Write);

            Encoding edenEncoding = EdenEncoding.GetEdenEncoding(EncodingAlgorytmType.Ascii);

            myAlgor.RunAbort = false;
            string sEject = Convert.ToString((char)12); //form feed <eject>
            string s10 = Convert.ToString((char)18);  //10 znakow na cal <p10>
            string s12 = Convert.ToString((char)27) + Convert.ToString((char)58); //12 znakow na cal <p12>
            string sCond = Convert.ToString((char)15);  //wlacz komprymacje - skrocona pisownia <cond>
            string sSBold = Convert.ToString((char)27) + Convert.ToString((char)71); //pogrubienie wlaczenie <sbold>
            string sEBold = Convert.ToString((char)27) + Convert.ToString((char)72); //pogrubienie wylaczenie <ebold>
            using (StreamWriter sw = new StreamWriter(stream, edenEncoding))
            {
                // Pitch and condensed mode are set once at the start of the job.
                sw.WriteLine(s10 + s12 + sCond);
                nrStronyD = 0;
                // OrderPage yields pages in the chosen range and order, or in hit order. A page
                // number missing from the spooler ends the method before anything is sent to the
                // printer.
                while (OrderPage() && (!myAlgor.RunAbort))
                {
                    if (!myImage.Spooler.TryGetValue(myImage.nrStronyV, out myImage.ListStronaV))
                    { return; }
                    foreach (string linia in myImage.ListStronaV)
                    {
                        // Only d01, d02 and d03 entries ending in ';' are text lines. The text
                        // lies between "dNN;" and the last ';': "12;d01;_Total;" gives "_Total",
                        // and its leading '_' becomes a space.
                        int ix = linia.IndexOf(';');
                        StringBuilder ss = new StringBuilder(linia.Substring(ix + 1));
                        if (ss.ToString().StartsWith("d01;") || ss.ToString().StartsWith("d02;") || ss.ToString().StartsWith("d03;"))
                        {
                            if (ss.ToString().EndsWith(";"))
                            {
                                string lineText = ss.ToString().Substring(4, ss.Length - 5);
                                if (lineText.StartsWith("_"))
                                {
                                    lineText = " " + lineText.Substring(1);
                                }
                                if (lineText.Contains("<eject>"))
                                {
                                    lineText = lineText.Replace("<eject>", sEject);
                                }
                                if (lineText.Contains("<cond>"))
                                {
                                    lineText = lineText.Replace("<cond>", sCond);
                                }
                                if (lineText.Contains("<p10>"))
                                {
                                    lineText = lineText.Replace("<p10>", s10);
                                }
                                if (lineText.Contains("<p12>"))
                                {
                                    lineText = lineText.Replace("<p12>", s12);
                                }
                                if (lineText.Contains("<sbold>"))
                                {
                                    lineText = lineText.Replace("<sbold>", sSBold);
                                }
                                if (lineText.Contains("<ebold>"))
                                {
                                    lineText = lineText.Replace("<ebold>", sEBold);
                                }
                                sw.WriteLine(lineText);
                            }
                        }
                    }
                    // Each page ends with a form feed.
                    sw.WriteLine(sEject);
                }
            }
            stream.Close();
            stream.Dispose();

            RawPrinterHelper.SendFileToPrinter(this.MyPrinterName, saveFile);
        }

        /// <summary>
        /// Hands cmdTxtWrite the next page, counting with nrStronyD, and returns false when the
        /// range is exhausted. With search hits it walks the hit pages by position.
        /// </summary>
        private bool OrderPage()
        {
            if (myAlgor.RunAbort) { return false; }

            if (myImage.SLK.Count > 0)
            {
                if (nrStronyD >= myImage.SLK.Count) { return false; }
                nrStronyD++;
                var i = 0;
                foreach (var strona1 in myImage.SLK)
                {
                    i++;
                    if (i == nrStronyD)
                    {
                        myImage.nrStronyV = strona1.Key;
                        return true;
                    }
                }
                return false;

            }
            else
            {
                if (myImage.Spooler.Count > 0)
                {
                    PageRange pr = EdenPrinterSettings.GetInstance.PageRange;
                    switch (pr)
                    {
                        case PageRange.All:

                            if (EdenPrinterSettings.GetInstance.ReversePageOrder)
                            {
                                // All pages in reverse: the n-th call gives count - n + 1, so with
                                // 5 pages the order is 5, 4, 3, 2, 1.
                                if (nrStronyD < myImage.Spooler.Count)
                                {
                                    nrStronyD++;
                                    myImage.nrStronyV = myImage.Spooler.Count - nrStronyD + 1;
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                if (nrStronyD < myImage.Spooler.Count)
                                {
                                    nrStronyD++;
                                    myImage.nrStronyV = nrStronyD;
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            }

                        case PageRange.Current:

                            // Current prints the page already shown once, without changing
                            // nrStronyV.
                            if (nrStronyD == 0)
                            {
                                nrStronyD = 1;
                                return true;
                            }
                            else
                            {
                                return false;
                            }

                        case PageRange.First:

                            if (nrStronyD == 0)
                            {
                                nrStronyD = 1;
                                myImage.nrStronyV = 1;
                                return true;
                            }
                            else
                            {
                                return false;
                            }

                        case PageRange.Last:

                            if (nrStronyD == 0)
                            {
                                nrStronyD = 1;
                                myImage.nrStronyV = myImage.Spooler.Count;
                                return true;
                            }
                            else
                            {
                                return false;
                            }

                        // The range setting is clamped in place to 1..page count. Reverse gives
                        // PageTo, PageTo-1 and so on down to PageFrom; forward gives PageFrom
                        // upwards.
                        case PageRange.FromTo:

                            if (EdenPrinterSettings.GetInstance.PageFrom < 1) { EdenPrinterSettings.GetInstance.PageFrom = 1; }
                            if (EdenPrinterSettings.GetInstance.PageTo > myImage.Spooler.Count) { EdenPrinterSettings.GetInstance.PageTo = myImage.Spooler.Count; }
                            if (EdenPrinterSettings.GetInstance.ReversePageOrder)
                            {
                                var tstrona = EdenPrinterSettings.GetInstance.PageTo - nrStronyD;
                                if (tstrona >= EdenPrinterSettings.GetInstance.PageFrom)
                                {
                                    nrStronyD++;
                                    myImage.nrStronyV = tstrona;
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                var tstrona = EdenPrinterSettings.GetInstance.PageFrom + nrStronyD;
                                if (tstrona <= EdenPrinterSettings.GetInstance.PageTo)
                                {
                                    nrStronyD++;
                                    myImage.nrStronyV = tstrona;
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            }

                        case PageRange.Even:
                            if (EdenPrinterSettings.GetInstance.ReversePageOrder)
                            {
                                // Reverse even pages with 7 pages: 7 becomes 6, then 5 becomes 4,
                                // then 3 becomes 2, and at 1 it becomes 0, which ends the
                                // sequence. Forward gives 2, 4, 6 and so on.
                                var tstrona = myImage.Spooler.Count - nrStronyD * 2;
                                if (tstrona % 2 == 1) { tstrona--; }
                                if (tstrona > 0)
                                {
                                    nrStronyD++;
                                    myImage.nrStronyV = tstrona;
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                var tstrona = nrStronyD * 2 + 2;
                                if (tstrona <= myImage.Spooler.Count)
                                {
                                    nrStronyD++;
                                    myImage.nrStronyV = tstrona;
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            }

                        case PageRange.Odd:

                            if (EdenPrinterSettings.GetInstance.ReversePageOrder)
                            {
                                // Reverse odd pages with 6 pages: 6 becomes 5, 4 becomes 3, 2
                                // becomes 1, and the next value, -1, ends the sequence. Forward
                                // gives 1, 3, 5 and so on.
                                var tstrona = myImage.Spooler.Count - nrStronyD * 2;
                                if (tstrona % 2 == 0) { tstrona--; }
                                if (tstrona > 0)
                                {
                                    nrStronyD++;
                                    myImage.nrStronyV = tstrona;
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                var tstrona = nrStronyD * 2 + 1;
                                if (tstrona <= myImage.Spooler.Count)
                                {
                                    nrStronyD++;
                                    myImage.nrStronyV = tstrona;
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            }

                        default:

                            return false;
                    }
                }
            }
            return false;
        }

        #region PdfWrite

        /// <summary>
        /// The signed and plain PDF commands differ only in the sign flag passed to PdfWrite.
        /// </summary>
        public void cmdPdfWriteSign(object sender, EventArgs e)
        {
            PdfWrite(sender, true);
        }

        public void cmdPdfWrite(object sender, EventArgs e)
        {
            PdfWrite(sender, false);
        }

        public void PdfWrite(object sender, bool sign)
        {
            GC.Collect();
            if (Program.Demo)
            {
                Messages.ShowMessage("W wersji DEMO korzystanie z formatu PDF jest zablokowane.", "Komunikat", MessageBoxButtons.OK);
                return;
            }
            SaveArgs sargs = new SaveArgs();
            // Subscribers may fill the dialog's starting folder and file name before the panel
            // rules below apply.
            this.BeforeSaved?.Invoke(sargs);
            MyControlPanel myControlPanel = null;
            string folderPath = "";
            // For certain production panels, the starting folder comes from the panel or its
            // master panels' folder and is created if missing. A failure to create it is shown and
            // ends the export.
            if (sender is MyMenuItem tb &&
                tb.MyControl != null && tb.MyControl.GrandPanel != null &&
                tb.MyControl.GrandPanel is MyControlPanel)
            {
                myControlPanel = tb.MyControl.GrandPanel as MyControlPanel;
                // jezeli jest to zlecenie produkcji ...
                if (myControlPanel.Name == "PRR01P" || myControlPanel.Name == "PRR02P")
                {
                    folderPath = FolderFactory.Create(myControlPanel, false).GetFolderPath(myControlPanel.SpecMasterPanel);
                }
                if (myControlPanel.Name == "PRO00" || myControlPanel.Name == "PRO00P")
                {
                    folderPath = FolderFactory.Create(myControlPanel, false).GetFolderPath(myControlPanel);
                }
                if (myControlPanel.Name == "PRO01")
                {
                    folderPath = FolderFactory.Create(myControlPanel.SpecMasterPanel, false).GetFolderPath(myControlPanel.SpecMasterPanel);
                }
                if (myControlPanel.Name == "PRO00PT" || myControlPanel.Name == "PRO00FAK" || myControlPanel.Name == "PRO00PDOW")
                {
                    folderPath = FolderFactory.Create(myControlPanel.SpecMasterPanel, false).GetFolderPath(myControlPanel.SpecMasterPanel);
                }
                if(myControlPanel.Name == "PRO01Z")
                {
                    folderPath = FolderFactory.Create(myControlPanel.SpecMasterPanel.SpecMasterPanel, false).GetFolderPath(myControlPanel.SpecMasterPanel.SpecMasterPanel);
                }

                if (!string.IsNullOrEmpty(folderPath))
                {
                    sargs.InitialDirectory = folderPath;
                    if (!Directory.Exists(folderPath))
                    {
                        try
                        {
                            Directory.CreateDirectory(folderPath);
                        }
                        catch (Exception ex)
                        {
                            Messages.ShowError(ex.Message, ex, true);
                            return;
                        }
                    }
                }
            }
            SaveFileDialog saveFD = new SaveFileDialog();
            saveFD.InitialDirectory = sargs.InitialDirectory;
            saveFD.FileName = sargs.FileName;
  
            if (myImage.nrStronyVmax > 0)
            {
                saveFD.Filter = "Pliki PDF (*.pdf)|*.pdf";
                saveFD.DefaultExt = "pdf";

                if (saveFD.ShowDialog() != DialogResult.OK) { return; }
                
                var pathName = EdenControlsEventMethods.NextDelete(saveFD.FileName, true);
                Eden.Src.AlgorEngine.RodoHelper.MyExportRodo("pdf", this.reportName, false, true, false, this.reportNameLong, "", pathName, "");
                this.MyForm.IsRaport = true;
                myPBox.Visible = false;
                // The file is opened after saving. The report flag is set only while the PDF is
                // being written.
                PdfExportArgs pdfExportArgs = new PdfExportArgs() { PathName = pathName, OpenAfterSaved=true };
                cmdPdfWriteAuto(pdfExportArgs, ref sign);
                myPBox.Visible = true;
                this.MyForm.IsRaport = false;
                // For two invoice algorithms, the row with the panel's id records who printed it
                // and when. Any database error is swallowed, and the parameters are cleared either
                // way.
                if (myAlgor.AName == "GFAKTURARTF" || myAlgor.AName == "GFAKTURA9")
                {
                    if (myAlgor.ControlPanel.ControlPanelController.GetCellValue("id") != null)
                    {
                        long id_zlec_produkcji = (long)myAlgor.ControlPanel.ControlPanelController.GetCellValue("id");
                        using (var cmd = DbFactory.GetCommand("UPDATE mg_sprzedaz SET osoba_print = (SELECT osoba from iksys.v_users where user_name = (SELECT current_user)), time_print = (select now()) WHERE id = :id"))
                        {
                            cmd.Parameters.Add(DbFactory.GetDataParameter("id", id_zlec_produkcji));
                            try
                            {
                                cmd.ExecuteNonQuery();
                            }
                            catch (Exception)
                            {
                            }
                            finally
                            {
                                cmd.Parameters.Clear();
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// The sign flag is passed by reference to the overload below, which does not change it.
        /// </summary>
        public void cmdPdfWriteAuto(string pathfile, ref bool sign, string pdfPassword = null)
        {
            PdfExportArgs pdfExportArgs = new PdfExportArgs() { PathName = pathfile, Password = pdfPassword };
            cmdPdfWriteAuto(pdfExportArgs, ref sign);
        }

        public void cmdPdfWriteAuto(string pathfile, string pdfPassword = null)
        {
            PdfExportArgs pdfExportArgs = new PdfExportArgs() { PathName = pathfile, Password = pdfPassword };
            cmdPdfWriteAuto(pdfExportArgs);
        }

        /// <summary>
        /// Writes only when pages exist. The page rectangle is the preview size in pixels, and the
        /// box's graphics serve as the reference device.
        /// </summary>
        public void cmdPdfWriteAuto(PdfExportArgs args)
        {
            if (myImage.nrStronyVmax > 0)
            {
                args.PathName = EdenControlsEventMethods.NextDelete(args.PathName, true);
                myPBox.Visible = false;
                MyPDF mpdf = new MyPDF();
                Rectangle rect = new Rectangle(0, 0, paperPixWidth, paperPixHeight);
                using (Graphics gPdf = myPBox.CreateGraphics())
                {
                    mpdf.CreatePdf(gPdf, rect, myImage, myAlgor, args, false);
                }
                myPBox.Visible = true;
            }

        }

        public void cmdPdfWriteAuto(PdfExportArgs args, ref bool sign)
        {
            if (myImage.nrStronyVmax > 0)
            {
                args.PathName = EdenControlsEventMethods.NextDelete(args.PathName, true);
                myPBox.Visible = false;
                MyPDF mpdf = new MyPDF();
                Rectangle rect = new Rectangle(0, 0, paperPixWidth, paperPixHeight);
                using (Graphics gPdf = myPBox.CreateGraphics())
                {
                    mpdf.CreatePdf(gPdf, rect, myImage, myAlgor, args, sign);
                }
                myPBox.Visible = true;                
            }
        }
        #endregion

        #region ExcelWrite 

        /// <summary>Odczyt pliku csv / xlc xlsx</summary>
        public void cmdExcelRead(object sender, EventArgs e)
        {
            // Loads a chosen file into the algorithm's table through a fresh image and algorithm.
            // A name containing ".xls" (which also covers .xlsx) is read as a workbook; anything
            // else as CSV with ';' separators.
            OpenFileDialog saveFD = new OpenFileDialog();
            saveFD.Filter = "Pliki CSV (*.csv)|*.csv|Pliki XLS (*.xls)|*.xls|Pliki XLSX (*.xlsx)|*.xlsx";
            if (saveFD.ShowDialog() != DialogResult.OK)
            { return; }
            myImage = new MyImage(gPRN, 0, 0, new Margins(0, 0, 0, 0), this);
            myAlgor = AlgorRuntimeFactory.Create(this, null);
            myAlgor.RunAbort = false;
            DodajZmienna("MyOpenFile", saveFD.FileName);
            myAlgor.MyPathMyFile(saveFD.FileName);
            MyExcel mpdf = new MyExcel();
            if (saveFD.FileName.Contains(".xls") || saveFD.FileName.Contains(".XLS"))
            {
                mpdf.XlsToDtv(saveFD.FileName, 0, "BB", myAlgor);
            }
            else
            {
                mpdf.CsvToDtv(saveFD.FileName, ";", "BB", "dd-MM-yyyy", myAlgor, 0, false);
            }
            Messages.ShowMessage("Odczyt zakończony", "Komunikat", MessageBoxButtons.OK);

            // After reading, the file is also opened with the program the system associates with
            // it.
            Process.Start(saveFD.FileName);
        }


        /// <summary>Zapys pliku xls xlsx z raportu - selekcja parametrami raportu</summary>
        public void cmdExcelWrite(object sender, EventArgs e)
        {
            // Test users get the graphics-based Excel export, whether or not pages exist, and skip
            // the demo check and the file dialog.
            if (Eden.Src.Utils.UserDataProvider.IsTester)
            {
                using (Eden.Src.Utils.Export.GraphicsExcelExport graphicsExcel = new Eden.Src.Utils.Export.GraphicsExcelExport(myImage))
                {
                    graphicsExcel.Export();
                }
                return;
            }

            if (myImage.nrStronyVmax > 0)
            {
                if (Program.Demo)
                {
                    Messages.ShowMessage("W wersji DEMO korzystanie z formatu XLS jest zablokowane.", "Komunikat", MessageBoxButtons.OK);
                    return;
                }
                SaveFileDialog saveFD = new SaveFileDialog();
                saveFD.Filter = "Pliki XLS (*.xls)|*.xls|Pliki XLSX (*.xlsx)|*.xlsx";
                saveFD.DefaultExt = "xls";
                if (saveFD.ShowDialog() != DialogResult.OK)
                { return; }

                var pathName = EdenControlsEventMethods.NextDelete(saveFD.FileName, true);
                Eden.Src.AlgorEngine.RodoHelper.MyExportRodo("excel", this.reportName, false, true, false, this.reportNameLong, "", pathName, "");
                myPBox.Visible = false;
                this.MyForm.IsRaport = true;

                MyExcel mpdf = new MyExcel();
                mpdf.CreateExcel(pathName, myImage, myAlgor);
                myPBox.Visible = true;
                this.MyForm.IsRaport = false;
            }
        }
        #endregion

        #endregion

        // == Wlasnosci =====================================================

        #region Wlasnosci

        /// <summary>Skala wydruku</summary>
        public float MyZoom
        {
            get { return this.myZoom; }
            set { this.myZoom = value; }
        }

        private bool FView
        {
            set { fView = value; }
            get { return fView; }
        }

        #endregion

        #region Diagram

        // == DIAGRAMY, GRAFIKA ------------------------------------------------
        // -------------------------------------------------

        /// <summary>Zdarzenie klikniecia myszy na obrazie - wybranie diagramu jeœli jest wybrany</summary>
        private void myPBox_MouseDown(object Sender, MouseEventArgs e)
        {
            // The mouse position is turned into unzoomed coordinates before hit-testing diagrams.
            Point mouseLocation = this.myPBox_MousePoint(e.Location);

            selectedDiagram = myImage.SelectedDiagramStronaV(mouseLocation, out rectangleDiagram, out _);
            if (selectedDiagram > 0)
            {
                shiftMouse = e.Button == System.Windows.Forms.MouseButtons.Right;
                if (shiftMouse)
                {
                    // With the right button, the offset is taken from the frame's size, so moving
                    // the mouse changes the size: a click at (150,70) on a 200x100 frame gives
                    // (-50,-30), and the mouse at (250,130) makes the frame 300x160. With the left
                    // button, the offset is from the corner, and the frame moves.
                    mouseDeltaDiagram = new Point(mouseLocation.X - rectangleDiagram.Width, mouseLocation.Y - rectangleDiagram.Height);
                }
                else
                {
                    mouseDeltaDiagram = new Point(mouseLocation.X - rectangleDiagram.X, mouseLocation.Y - rectangleDiagram.Y);
                }
                myPBox.Invalidate();
            }
        }

        /// <summary>
        /// Moving repaints only the area of the frame's previous position, widened by 80 on each
        /// side. Resizing repaints the whole box.
        /// </summary>
        private void myPBox_MouseMove(object Sender, MouseEventArgs e)
        {
            if (selectedDiagram > 0)
            {
                Point mouseLocation = myPBox_MousePoint(e.Location);
                if (shiftMouse)
                {
                    Size sizeMoved = new Size(mouseLocation.X, mouseLocation.Y);
                    sizeMoved.Width = sizeMoved.Width - mouseDeltaDiagram.X;
                    sizeMoved.Height = sizeMoved.Height - mouseDeltaDiagram.Y;
                    rectangleDiagram.Size = sizeMoved;
                    myPBox.Invalidate();
                }
                else
                {
                    Rectangle rectg = new Rectangle();
                    rectg.Location = rectangleDiagram.Location;
                    rectg.X = rectg.X - 80;
                    rectg.Y = rectg.Y - 80;
                    mouseLocation.X = mouseLocation.X - mouseDeltaDiagram.X;
                    mouseLocation.Y = mouseLocation.Y - mouseDeltaDiagram.Y;
                    rectangleDiagram.Location = mouseLocation;
                    rectg.Width = rectangleDiagram.Width + 2 * 80;
                    rectg.Height = rectangleDiagram.Height + 2 * 80;
                    myPBox.Invalidate(rectg);
                }
            }
        }

        /// <summary>
        /// On release, the new size or position and the line are written into the page data, the
        /// drag ends, and the page is redrawn from it.
        /// </summary>
        private void myPBox_MouseUp(object Sender, MouseEventArgs e)
        {
            if (selectedDiagram > 0)
            {
                Point mouseLocation = myPBox_MousePoint(e.Location);
                if (shiftMouse)
                {
                    Size sizeMoved = new Size(mouseLocation.X, mouseLocation.Y);
                    sizeMoved.Width = sizeMoved.Width - mouseDeltaDiagram.X;
                    sizeMoved.Height = sizeMoved.Height - mouseDeltaDiagram.Y;
                    rectangleDiagram.Size = sizeMoved;
                    myImage.AktSizeDiagramStronaV(selectedDiagram, rectangleDiagram.Size);
                }
                else
                {
                    mouseLocation.X = mouseLocation.X - mouseDeltaDiagram.X;
                    mouseLocation.Y = mouseLocation.Y - mouseDeltaDiagram.Y;
                    rectangleDiagram.Location = mouseLocation;
                    myImage.AktLocationDiagramStronaV(selectedDiagram, rectangleDiagram.Location);
                }
                myImage.AktLineDiagramStronaV(selectedDiagram, rectangleDiagram);
                selectedDiagram = 0;
                shiftMouse = false;
                myPBox_View();
            }
        }

        /// <summary>
        /// Divides by the zoom and truncates: (250,125) at zoom 1.25 becomes (200,100).
        /// </summary>
        private Point myPBox_MousePoint(Point mouseLocation)
        {
            float x = mouseLocation.X / myZoom;
            float y = mouseLocation.Y / myZoom;
            return new Point((int)x, (int)y);
        }

        /// <summary>Zdarzenie klikniecia myszy na obrazie - wybranie diagramu jeœli jest wybrany</summary>
        private void myPBox_MouseDoubleClick(object Sender, MouseEventArgs e)
        {
            // A double-click on a diagram remembers its line, builds the diagram grid over the
            // box, and shows that line's raw entry.
            keyButton.Focus();
            Point mouseLocation = this.myPBox_MousePoint(e.Location);

            int zzz;
            if (myImage.SelectedDiagramStronaV(mouseLocation, out rectangleDiagram, out zzz) > 0)
            {
                iLineListStronaV = zzz;
                DalvofenBuilder.GetInstance.BuildDalvofen(this, "DiagramGrid", myPBox);

                string linia = myImage.ListStronaV[zzz];
                Messages.ShowMessage("wyswietlić makiete z parametrami " + linia, "Komunikat", MessageBoxButtons.OK);
            }
        }

        private void saveDiagram(object sender, MouseEventArgs e)
        {
            int i = 0;
            foreach (string linia in myImage.ListStronaV)
            {
                if (iLineListStronaV == i)
                {
                    return;
                }
                i++;
            }
        }

        #endregion

        public void AddToParent(Control parent)
        {
            parent.Controls.Add(this);
        }

        /// <summary>
        /// The child must be a Control, because it is cast to one.
        /// </summary>
        public void AddChild(System.ComponentModel.Component child, int tryb)
        {
            this.Controls.Add((Control)child);
        }

        public bool DruColor()
        {
            return this.myAlgor.GetVariableValue("druColor");
        }

        public void DodajZmienna(string nazwa, object wartosc)
        {
            this.myAlgor.DodajZmienna(nazwa, wartosc);
        }

        /// <summary>Wstawienie do algoru warunka selektu - odczyt z algoru</summary>
        public string WstawSelekcjePolowa
        {
            // The selection condition lives in the algorithm's WarSelekt variable; this property
            // only reads and writes it.
            get
            {
                return this.myAlgor.GetVariableValue("WarSelekt");
            }
            set
            {
                this.DodajZmienna("WarSelekt", value);
            }
        }

        /// <summary>Zapis raportu do spoola</summary>
        public void SpoolWrite()
        {
            if (Program.Demo)
            {
                Messages.ShowMessage("W wersji DEMO korzystanie z formatu SPL jest zablokowane.", "Komunikat", MessageBoxButtons.OK);
                return;
            }
            // The dialog starts in an eden folder under the user's documents, which is created if
            // missing.
            SaveFileDialog saveFD = new SaveFileDialog();
            saveFD.AddExtension = true;
            saveFD.DefaultExt = ".spl";
            saveFD.Filter = "Pliki spooler (*.spl)|*.spl";
            saveFD.OverwritePrompt = true;
            saveFD.Title = "Zapisywanie raportu";
            string filePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            filePath = Path.Combine(filePath, "eden");
            Directory.CreateDirectory(filePath);
            saveFD.InitialDirectory = filePath;
            if (saveFD.ShowDialog() == DialogResult.OK)
            {
                string saveFile = saveFD.FileName;
                // The spool file is a zip archive with one entry named after the file, holding the
                // BinaryFormatter image of the ReportSpooler. A serialization error is shown, and
                // the file written so far stays.
                ReportSpooler rs = new ReportSpooler();
                rs.FormatReports = myImage.FormatReports;
                rs.RowsHeightReports = myImage.RowsHeightReports;
                rs.ColumnsLeftReports = myImage.ColumnsLeftReports;
                rs.Spooler = myImage.Spooler;
                rs.SpoolStream = myImage.SpoolStream;
                rs.SpoolListaObject = myImage.SpoolListaObject;
                rs.SpoolColumnHide = myImage.SpoolColumnHide;
                rs.SpoolPart = myImage.SpoolPart;
                rs.SpoolFormatHF = myImage.SpoolFormatHF;
                saveFile = EdenControlsEventMethods.NextDelete(saveFile, true);
                using (FileStream fs = new FileStream(saveFile, FileMode.Create, FileAccess.ReadWrite))
                {
                    using (ZipArchive archive = new ZipArchive(fs, ZipArchiveMode.Create))
                    {
                        string name = Path.GetFileName(saveFile);
                        using (Stream entryStream = archive.CreateEntry(name).Open())
                        {
                            var bf = new BinaryFormatter();
                            try
                            {
                                bf.Serialize(entryStream, rs);
                            }
                            catch (System.Runtime.Serialization.SerializationException ex)
                            {
                                Messages.ShowError("Błąd serialize", ex, true);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>Odczyt raportu ze spoola</summary>
        public bool SpoolRead(out ReportSpooler rs)
        {
            // The file path is passed to the algorithm before reading. Only serialization errors
            // are caught here; a file that is not a zip archive throws to the caller.
            OpenFileDialog saveFD = new OpenFileDialog();
            if (saveFD.ShowDialog() == DialogResult.OK)
            {
                string soolFile = saveFD.FileName;
                DodajZmienna("MyOpenFile", saveFD.FileName);
                myAlgor.MyPathMyFile(saveFD.FileName);
                using (FileStream fs = new FileStream(soolFile, FileMode.Open, FileAccess.Read))
                {
                    using (ZipArchive archive = new ZipArchive(fs))
                    {
                        string name = Path.GetFileName(soolFile);
                        // The entry named after the file is read, or the first entry when the file
                        // was renamed after saving.
                        using (Stream entryStream = (archive.GetEntry(name) ?? archive.Entries.First()).Open())
                        {
                            var bf = new BinaryFormatter { Binder = new SpoolBinder() };
                            try
                            {
                                rs = (ReportSpooler)bf.Deserialize(entryStream);
                                return true;
                            }
                            catch (System.Runtime.Serialization.SerializationException ex)
                            {
                                Messages.ShowError("Błąd deserialize", ex, true);
                                rs = null;
                                return false;
                            }
                        }
                    }
                }
            }
            rs = null;
            return false;
        }

        /// <summary>Plik spool odtwarza tylko typy, z których składa się zapisany raport</summary>
        private sealed class SpoolBinder : System.Runtime.Serialization.SerializationBinder
        {
            /// <summary>
            /// Types a spool file may contain. Generic types are listed by their definitions,
            /// together with the default equality comparers of byte and string that dictionary
            /// contents carry.
            /// </summary>
            private static readonly Type[] Types = { typeof(ReportSpooler), typeof(Report), typeof(Eden.Src.Algors.RowFormat), typeof(ColumnFormat), typeof(BorderParams),
                typeof(string), typeof(object), typeof(MemoryStream), typeof(Font), typeof(Color), EqualityComparer<byte>.Default.GetType(),
                typeof(Dictionary<,>), typeof(List<>), typeof(KeyValuePair<,>), EqualityComparer<string>.Default.GetType().GetGenericTypeDefinition() };

            public override Type BindToType(string assemblyName, string typeName)
            {
                // A type that cannot be resolved, or is not allowed, ends deserialization with the
                // exception that SpoolRead shows.
                Type t = Type.GetType(typeName + ", " + assemblyName);
                if (t == null || !Allowed(t))
                    throw new System.Runtime.Serialization.SerializationException("Niedozwolony typ w pliku spool: " + typeName);
                return t;
            }

            private static bool Allowed(Type t)
            {
                // Arrays are checked by their element type; a generic type needs a listed
                // definition and allowed arguments: Dictionary<string, List<int>> passes.
                // Primitives, enums, decimal and DateTime are allowed as well.
                if (t.IsArray) return Allowed(t.GetElementType());
                if (t.IsGenericType) return Types.Contains(t.GetGenericTypeDefinition()) && t.GetGenericArguments().All(Allowed);
                return t.IsPrimitive || t.IsEnum || t == typeof(decimal) || t == typeof(DateTime) || Types.Contains(t);
            }
        }
        #region RaportyProd_Click wywolanie z raportow produkcji

        public void cmdRapGridRun(object sender, string raportName, string reportPar, MyControlPanel masterPanel)
        {
            // The report flag is set for the whole call and released in the finally block,
            // including when no format loads and cmdStart never runs.
            this.MyForm.IsRaport = true;
            if (this.Tag is MySplitContainer && (this.Tag as MySplitContainer).Parent is MyControl &&
                ((this.Tag as MySplitContainer).Parent as MyControl).Controls.Count > 1 &&
                ((this.Tag as MySplitContainer).Parent as MyControl).Controls[1] is Eden.Src.Gui.Controls.ToolStrip.MyToolStrip &&
                (((this.Tag as MySplitContainer).Parent as MyControl).Controls[1] as Eden.Src.Gui.Controls.ToolStrip.MyToolStrip).Items["CBRAPORTPARAM"] != null)
            {
                (((this.Tag as MySplitContainer).Parent as MyControl).Controls[1] as Eden.Src.Gui.Controls.ToolStrip.MyToolStrip).Items["CBRAPORTPARAM"].Visible = false;
            }


            try
            {
                if (Panel != null)
                {
                    Panel.BackColor = Color.FloralWhite;
                    this.Parent.Visible = false;
                }

                myImage = new MyImage(gPRN, 0, 0, new Margins(0, 0, 0, 0), this);
                bool zrobRap = false;
                // A button of kind Btn3 on the panel whose algorithm belongs to that panel runs
                // the report with that algorithm, so the report sees the panel's variables;
                // otherwise a fresh algorithm is used.
                if (sender is Eden.Src.Gui.Controls.ToolStrip.MyToolButton &&
                    (sender as Eden.Src.Gui.Controls.ToolStrip.MyToolButton).ControlParams.VarCtrl == (short)DatafieldType.Btn3)
                {
                    zrobRap = true;
                }
                if (zrobRap && masterPanel.ControlPanelController.Algor.ControlPanel == masterPanel)
                {
                    myAlgor = masterPanel.ControlPanelController.Algor;
                }
                else
                {
                    myAlgor = AlgorRuntimeFactory.Create(this, null);
                }

                // Walks up to the nearest form, movable control or selected tab page, where the
                // panel's parameter window would be placed.
                Control mForm = masterPanel.Parent;
                while (mForm != null)
                {
                    if (mForm is MyForm)
                    {
                        break;
                    }
                    if (mForm is MyControl && (mForm as MyControl).MoveControl)
                    {
                        break;
                    }
                    if (mForm is MyTabPageAdv && mForm == masterPanel.MyForm.TabControl.SelectedTab)
                    {
                        break;
                    }
                    mForm = mForm.Parent;
                }

                // Default period variables are set first; a parameter window found below overrides
                // the selection.
                ItemStartPeriod();

                string selectionGridName = masterPanel.Name + "_ParRap";
                bool panelSelection = mForm.Controls.ContainsKey(selectionGridName) && mForm.Controls[selectionGridName].Controls.ContainsKey("ParRapGrid");

                if (panelSelection)
                {
                    MySelectionGrid sg = (MySelectionGrid)mForm.Controls[selectionGridName].Controls["ParRapGrid"];
                    if (sg != null)
                    {
                        this.WstawSelekcjePolowa = sg.WhereCondition.Trim();
                        this.dbDataParams = sg.DbDataParams;
                        if (sg.ZmienneSelekcji != null)
                        {
                            foreach (var zs in sg.ZmienneSelekcji)
                            {
                                this.DodajZmienna(zs.Key, zs.Value);
                            }

                        }
                        this.TabelkaSelekcji = sg.TabelkaSelekcji;
                    }
                }

                myAlgor.MyPrinter = this;
                myAlgor.ControlPanel = masterPanel;
                myAlgor.RunAbort = false;
                b_cmdStart = true;
                if (this.Parent != null)
                {
                    var capstatus = this.Parent.Parent.Parent.Controls["STATUSSTRIP"];
                    (capstatus as MyStatusStrip).ProgressBar.Value = 0;
                    (capstatus as MyStatusStrip).CustomText.Text = "Strona  " + "0" + "   " + "0 %";
                }

                // Rerunning the same report with a changed column scale keeps the user's scales
                // and orientation instead of taking them from the format again.
                if (this.MyForm.OldReportName == raportName && this.MyHorizontalScale != 100)
                {
                    this.newParam = false;
                }
                else
                {
                    this.newParam = true;
                }

                this.reportName = raportName;
                this.MyForm.OldReportName = raportName;
                this.DodajZmienna("raportShort", raportName);
                this.DodajZmienna("raportPar", reportPar);

                {
                    // Algorithm number -1 of the report is run before the selection defaults; its
                    // format, if any, decides whether the report starts.
                    myAlgor.MyReport(this, reportName, -1, myImage);
                }
                if (!panelSelection)
                {
                    SelectionDefaults(reportName);
                }
                Application.DoEvents();
                if (myImage.formatReportR != null)
                {
                    if (newParam)
                    {
                        // Format scales outside 20..200 fall back to 100: 250 gives 100, 150 stays
                        // 150. A copy count below 1 becomes 1.
                        if (myImage.formatReportR.ColumnScale < 20 || myImage.formatReportR.ColumnScale > 200)
                        {
                            this.MyHorizontalScale = 100;
                        }
                        else
                        {
                            this.MyHorizontalScale = myImage.formatReportR.ColumnScale;
                        }
                        if (myImage.formatReportR.RowScale < 20 || myImage.formatReportR.RowScale > 200)
                        {
                            this.MyVerticalScale = 100;
                        }
                        else
                        {
                            this.MyVerticalScale = myImage.formatReportR.RowScale;
                        }
                        this.MyPageOrientation = myImage.formatReportR.PageOrientationVertical ? PageOrientation.Horizontal : PageOrientation.Vertical;

                        this.MyCopiesCount = myImage.formatReportR.CopiesCount;
                        if (this.MyCopiesCount < 1) { this.MyCopiesCount = 1; }
                    }
                    this.AddInterView();
                    cmdStart(sender, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                if (Panel != null && this.Parent != null) { this.Parent.Visible = true; }
                Messages.ShowError(ex.Message, ex, true);
            }
            // A report that ends before its run (no format, no page) releases its form too, as cmdStart does.
            finally { this.MyForm.IsRaport = false; }
        }
        /// <summary>
        /// Started from its item, the report shows no selection form (cmdRapRun): no selection, and the
        /// period its year and month combos start at, the module's (MyComboBoxMc), as its first and its second
        /// (also under the names arok, amc, aksiegi, brok, bmc, bksiegi that cmdRapRun gives them), and the year its
        /// year combos start at, the module's (MyComboBoxRok: rokc, rokKalc, ksiegic, rokd, ksiegid).
        /// </summary>
        public void ItemStartPeriod()
        {
            // Writes every combination of rok, mc, rokKal, mcKal and ksiegi with the suffixes a to
            // d (20 variables), plus arok, amc, aksiegi, brok, bmc and bksiegi, each from the
            // form's view value of the base name: roka and arok both come from ":rok".
            this.DodajZmienna("WarSelekt", "");
            foreach (var v in new[] { "rok", "mc", "rokKal", "mcKal", "ksiegi" })
                foreach (var ab in new[] { "a", "b", "c", "d" })
                    this.DodajZmienna(v + ab, this.MyForm.ReadView(":" + v, null));
            foreach (var ab in new[] { "a", "b" })
                foreach (var v in new[] { "rok", "mc", "ksiegi" })
                    this.DodajZmienna(ab + v, this.MyForm.ReadView(":" + v, null));
        }

        /// <summary>
        /// A report started from its item with no parameter window on its panel takes the values its own
        /// selection routine (A99) gives: its lines' starting values and its text fields', as the report
        /// list (cmdRapCBParam, cmdRapRun) hands them when the report is run with its parameters untouched.
        /// </summary>
        public void SelectionDefaults(string name)
        {
            // The containers are reset before algorithm 99 fills them. The text box defaults
            // become variables, and the selection lines go through a grid that is never shown and
            // is disposed once its condition, parameters and variables have been read.
            myAlgor.cpSelTextBox = new Dictionary<string, ColumnParams>();
            myAlgor.LinieSelekcji = new List<LiniaSelekcji>();
            myAlgor.MyReport(this, name, 99, myImage);
            foreach (var textBox in myAlgor.cpSelTextBox)
            {
                this.DodajZmienna(textBox.Key, textBox.Value.DefFunPar);
            }
            if (myAlgor.LinieSelekcji == null || myAlgor.LinieSelekcji.Count == 0)
            {
                return;
            }
            using (var grid = new MySelectionGrid(new ControlParams(), this.Parent?.Parent as IEdenControl))
            {
                grid.SetColumnParams(myAlgor.LinieSelekcji);
                this.WstawSelekcjePolowa = grid.WhereCondition.Trim();
                this.dbDataParams = grid.DbDataParams;
                foreach (var zs in grid.ZmienneSelekcji)
                {
                    this.DodajZmienna(zs.Key, zs.Value);
                }
                this.TabelkaSelekcji = grid.TabelkaSelekcji;
            }
        }
        #endregion

        #region RaportyCB wywolanie z raportow cb

        public void cmdRapCBParam(object sender, EventArgs e)
        {
            // Loads a named parameter set saved for this user and report into the selection grid.
            // Each saved value fills the row whose first cell equals its name; names with no
            // matching row are ignored.
            var tCB = sender as ToolStripComboBox;
            if (!tCB.Visible) { return; }
            string tCBtxt = tCB.Text;
            if (!string.IsNullOrEmpty(tCBtxt))
            {
                Control ss = DalvofenBuilder.FindTopControl(this, typeof(MyForm));
                if (ss != null)
                {
                    Control sscap = DalvofenBuilder.FindBottomControl(ss, "SelectionGrid");
                    if (sscap is MySelectionGrid)
                    {
                        MySelectionGrid ssc = sscap as MySelectionGrid;
                        // The cell being edited ends its edit, so that it shows the value set here, not its edit box's.
                        if (ssc.CurrentCell.IsEditing) ssc.CurrentCell.EndEdit();
                        // Both ids are parsed from the form's interview values, and a missing or
                        // non-numeric value throws an exception.
                        long id_users = long.Parse(ssc.MyForm.Interview[":id_users"].ToString());
                        long id_raport = long.Parse(ssc.MyForm.Interview[":CBRAPORT"].ToString());
                        using (IDbCommand cmd =
                            DbFactory.GetCommand("select param_name, param_operator, param_value " +
                                                 "from iksys.raporty_param where id_users=:id_users and id_raport=:id_raport and param_sel_nazwa=:param_sel_nazwa "))
                        {
                            cmd.Parameters.Add(DbFactory.GetDataParameter("id_users", id_users));
                            cmd.Parameters.Add(DbFactory.GetDataParameter("id_raport", id_raport));
                            cmd.Parameters.Add(DbFactory.GetDataParameter("param_sel_nazwa", tCBtxt));
                            try
                            {
                                using (IDataReader odr = cmd.ExecuteReader())
                                {
                                    while (odr.Read())
                                    {
                                        string param_name = odr[0].ToString();
                                        string param_operator = odr[1].ToString();
                                        string param_value = odr[2].ToString();
                                        for (int i = 1; i <= ssc.RowCount; i++)
                                        {
                                            if (ssc[i, 0].CellValue.ToString() == param_name)
                                            {
                                                ssc[i, 1].Text = param_operator;
                                                ssc[i, 2].Text = param_value;
                                                break;
                                            }
                                        }
                                    }
                                }
                                ssc.Refresh();
                            }
                            catch (Exception ex)
                            {
                                Messages.ShowError(ex.Message, "Błąd przy czytaniu iksys.raporty_param ");
                            }
                        }
                    }
                }
            }
        }

        public void cmdRapCB(object sender, EventArgs e)
        {
            // The preview is hidden while the report's selection form is built.
            this.Visible = false;
            myImage = new MyImage(gPRN, 0, 0, new Margins(0, 0, 0, 0), this);
            myAlgor = AlgorRuntimeFactory.Create(this, null);
            myAlgor.MyPrinter = this;
            myAlgor.RunAbort = false;
            b_cmdStart = true;
            AddInterView();
            var capstatus = this.Parent.Parent.Parent.Controls["STATUSSTRIP"];
            (capstatus as MyStatusStrip).ProgressBar.Value = 0;
            (capstatus as MyStatusStrip).CustomText.Text = "Strona  " + "0" + "   " + "0 %" +
                                                           "       " + OsInfoHelper.MemoryAvailable();
            this.reportId = 0;
            if (sender is Eden.Src.Gui.Controls.ToolStrip.MyToolCombo)
            {
                this.reportId = Int64.Parse((sender as Eden.Src.Gui.Controls.ToolStrip.MyToolCombo).ComboBox.SelectedValue.ToString());
                this.reportNameLong = (sender as Eden.Src.Gui.Controls.ToolStrip.MyToolCombo).Text;
            }
            else
            {
                Messages.ShowError("Bład w OpenRep");
                return;
            }
            this.comboRaport = sender as Eden.Src.Gui.Controls.ToolStrip.MyToolCombo;
            this.nazwaComba = (sender as ToolStripItem).Name;
            numerAlgorytmuSelekcji = -1;
            if (!string.IsNullOrEmpty(this.nazwaComba))
            {
                string firmaoddzial = "";
                // Firm and branch codes from the newest configuration row are joined and replace
                // "##" in the report's short name: "ZEST##" with "0102" gives "ZEST0102".
                using (IDbCommand cmd =
                    DbFactory.GetCommand("SELECT coalesce(idfirm,'')||coalesce(idoddz,'') as x " +
                                         "FROM iksys.nf_cnf order by id desc limit 1"))
                {
                    try
                    {
                        using (IDataReader dr = cmd.ExecuteReader())
                        {
                            if (dr.Read())
                            {
                                firmaoddzial = dr[0].ToString();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Messages.ShowError(ex.Message, "Błąd przy czytaniu iksys.nf_cnf");
                    }
                }
                using (IDbCommand cmd =
                    DbFactory.GetCommand("SELECT short_name, nazwa, object_name, identyfikator, rtf, selekcja " +
                                         "from iksys.raporty WHERE id=:id"))
                {
                    cmd.Parameters.Add(DbFactory.GetDataParameter("id", reportId));
                    try
                    {
                        using (IDataReader dr = cmd.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                if (this.MyForm.OldReportName == dr[0].ToString())
                                {
                                    this.newParam = false;
                                }
                                else
                                {
                                    this.newParam = true;
                                }
                                this.MyForm.OldReportName = dr[0].ToString();

                                this.reportName = dr[0].ToString();
                                this.reportName = this.reportName.Replace("##", firmaoddzial);
                                this.DodajZmienna("raportShort", this.reportName);
                                // Null database fields become empty strings, and a null selection
                                // becomes 0.
                                if (dr[1].GetType().ToString() == "System.DBNull")
                                {
                                    this.DodajZmienna("raportNazwa", "");
                                }
                                else
                                {
                                    this.DodajZmienna("raportNazwa", dr[1].ToString());
                                }

                                this.DodajZmienna("raportObject", dr[2].ToString());

                                if (dr[3].GetType().ToString() == "System.DBNull")
                                {
                                    this.DodajZmienna("raportIdent", "");
                                }
                                else
                                {
                                    this.DodajZmienna("raportIdent", dr[3].ToString());
                                }

                                if (dr[4].GetType().ToString() == "System.DBNull")
                                {
                                    this.DodajZmienna("raportRtf", "");
                                }
                                else
                                {
                                    this.DodajZmienna("raportRtf", dr[4].ToString());
                                }
                                if (dr[5].GetType().ToString() == "System.DBNull")
                                {
                                    this.DodajZmienna("raportSelekcja", (short)0);
                                }
                                else
                                {
                                    this.DodajZmienna("raportSelekcja", (short)dr[5]);
                                }
                                // Maps the selection number to the algorithm run for the selection
                                // form: below 0 gives -1, 0..49 and 100 or more give 99, 50..99 is
                                // used as it is, and a value that does not parse gives 99.
                                short selekcja;
                                if (Int16.TryParse(dr[5].ToString(), out selekcja))
                                {
                                    if (selekcja < 0) { numerAlgorytmuSelekcji = -1; }
                                    if (selekcja >= 0 && selekcja < 50) { numerAlgorytmuSelekcji = 99; }
                                    if (selekcja >= 50 && selekcja < 100) { numerAlgorytmuSelekcji = selekcja; }
                                    if (selekcja >= 100) { numerAlgorytmuSelekcji = 99; }
                                }
                                else
                                {
                                    numerAlgorytmuSelekcji = 99;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Messages.ShowError(ex.Message, ex, true);
                        return;
                    }
                }
            }
            // Text boxes of the previous report are removed from the end backwards, so removals do
            // not shift the indexes still to visit; their painters are hidden as well.
            if (pictureBox1 != null && pictureBox1.Controls.Count > 0)
            {
                for (int i = pictureBox1.Controls.Count - 1; i >= 0; i--)
                {
                    Control c = pictureBox1.Controls[i];
                    if (c is MyTextBox && ((MyTextBox)c).ColumnParams.VarCtrl == (short)DatafieldType.MyTextBox &&
                        c != null)
                    {
                        var pp = pictureBox1.PainterParams[((MyTextBox)c).IdPainter];
                        pp.Visible = false;
                        pictureBox1.PainterParams[((MyTextBox)c).IdPainter] = pp;
                        c.Dispose();
                        c = null;
                    }
                }
                pictureBox1.Refresh();
            }
            // The selection containers and combo flags are reset before the algorithm runs, so
            // only what this report declares is shown.
            myAlgor.cpSelTextBox = new Dictionary<string, ColumnParams>();

            myAlgor.comboRok = false;
            myAlgor.comboRok2 = false;
            myAlgor.comboRok2Delta = 0;
            myAlgor.comboRokMc = false;
            myAlgor.comboRokMc2 = false;
            myAlgor.comboRokMc2Delta = 0;
            myAlgor.LinieSelekcji = new List<LiniaSelekcji>();
            myAlgor.MyReport(this, reportName, this.numerAlgorytmuSelekcji, myImage);
            // The rich edit in Panel2 is created on the first report and cleared for each later
            // one.
            if (rtb == null)
            {
                pictureBox2 = new MyPictureBox(new PanelParams(), this);
                Panel.Panel2.Controls.Add(pictureBox2);
                rtb = new RichEdit50();
                rtb.ReadOnly = true;
                rtb.BackColor = Color.WhiteSmoke;
                rtb.Dock = DockStyle.Fill;
                pictureBox2.Controls.Add(rtb);
            }
            rtb.Clear();
            Panel.Panel2Collapsed = false;
            // Any selection element shows the selection form; a report with none runs at once
            // through cmdStart.
            if (myAlgor.LinieSelekcji != null || myAlgor.comboRokMc || myAlgor.comboRok || myAlgor.cpSelTextBox.Count > 0)
            {
                PanelParams pps = new PanelParams();
                pps.ObjectName = "pictureBox1";
                // Without a selection grid the picture box fills the panel; with one it is a
                // 70-pixel strip on top.
                if (myAlgor.LinieSelekcji == null)
                {
                    pps.Dock = "Fill";
                }
                else
                {
                    pps.Dock = "Top";
                    pps.Y = 0;
                    pps.Height = 70;
                }
                if (Panel.Panel1.Controls[pps.ObjectName] == null)
                {
                    pictureBox1 = new MyPictureBox(pps, this);
                    pictureBox1.Visible = false;
                    pictureBox1.Name = pps.ObjectName;
                    Panel.Panel1.Controls.Add(pictureBox1);
                }
                else
                {
                    pictureBox1 = (MyPictureBox)Panel.Panel1.Controls[pps.ObjectName];
                    pictureBox1.Init(pps);
                }

                if (myAlgor.cpSelTextBox.Count > 0)
                {
                    foreach (KeyValuePair<string, Eden.Src.Gui.ColumnParams> znTB in myAlgor.cpSelTextBox)
                    {
                        // The box grows to fit each text box, plus 10 pixels. Each box starts with
                        // its default value and is editable.
                        if (pictureBox1.Height < znTB.Value.Y + znTB.Value.Height)
                        {
                            pictureBox1.Height = znTB.Value.Y + znTB.Value.Height + 10;
                        }
                        if (pictureBox1.Controls[znTB.Key] == null)
                        {
                            pictureBox1.Controls.Add(new MyTextBox(znTB.Value, pictureBox1));
                        }
                        else
                        {
                            pictureBox1.Controls[znTB.Key].Visible = true;
                        }
                        pictureBox1.Controls[znTB.Key].Controls[0].Text = znTB.Value.DefFunPar;
                        ((MyTextBox)pictureBox1.Controls[znTB.Key]).IsEdit = true;
                    }
                }

                #region comboRokMc
                // Year-month combos sit at x 220 and 500, and year combos at 220 and 440; combos
                // the report does not use are hidden, not removed.
                if (myAlgor.comboRokMc)
                {
                    if (pictureBox1.Controls["rm_a"] == null)
                    {
                        rm_a = new MyComboBoxMc("rm_a", "a", 0, myAlgor.comboRokMc2 ? 0 : 1, 0, 0, pictureBox1);
                        pictureBox1.Controls.Add(rm_a);
                    }
                    else
                    {
                        rm_a = (MyComboBoxMc)pictureBox1.Controls["rm_a"];
                        rm_a.Visible = true;
                    }
                    rm_a.Location = new Point(220, 15);
                    rm_a.Enabled = true;
                    rm_a.Focus();
                }
                else
                {
                    if (pictureBox1.Controls["rm_a"] != null)
                    {
                        pictureBox1.Controls["rm_a"].Visible = false;
                    }
                }

                if (myAlgor.comboRokMc2)
                {
                    if (pictureBox1.Controls["rm_b"] == null)
                    {
                        rm_b = new MyComboBoxMc("rm_b", "b", myAlgor.comboRokMc2Delta, 2, 0, 0, pictureBox1);
                        pictureBox1.Controls.Add(rm_b);
                    }
                    else
                    {
                        rm_b = (MyComboBoxMc)pictureBox1.Controls["rm_b"];
                        rm_b.Visible = true;
                    }
                    rm_b.Enabled = true;
                    rm_b.Location = new Point(500, 15);
                }
                else
                {
                    if (pictureBox1.Controls["rm_b"] != null)
                    {
                        pictureBox1.Controls["rm_b"].Visible = false;
                    }
                }
                #endregion comboRokMc

                #region comboRok
                if (myAlgor.comboRok)
                {
                    if (pictureBox1.Controls["rok_c"] == null)
                    {
                        rok_c = new MyComboBoxRok("rok_c", "c", 0, myAlgor.comboRok2 ? 0 : 1);
                        pictureBox1.Controls.Add(rok_c);
                    }
                    else
                    {
                        rok_c = (MyComboBoxRok)pictureBox1.Controls["rok_c"];
                        rok_c.Visible = true;
                    }
                    rok_c.Location = new Point(220, 15);
                    rok_c.Enabled = true;
                    rok_c.Focus();
                }
                else
                {
                    if (pictureBox1.Controls["rok_c"] != null)
                    {
                        pictureBox1.Controls["rok_c"].Visible = false;
                    }
                }

                if (myAlgor.comboRok2)
                {
                    if (pictureBox1.Controls["rok_d"] == null)
                    {
                        rok_d = new MyComboBoxRok("rok_d", "d", myAlgor.comboRok2Delta, 2);
                        pictureBox1.Controls.Add(rok_d);
                    }
                    else
                    {
                        rok_d = (MyComboBoxRok)pictureBox1.Controls["rok_d"];
                        rok_d.Visible = true;
                    }
                    rok_d.Enabled = true;
                    rok_d.Location = new Point(440, 15);
                }
                else
                {
                    if (pictureBox1.Controls["rok_d"] != null)
                    {
                        pictureBox1.Controls["rok_d"].Visible = false;
                    }
                }
                #endregion comboRok

                pictureBox1.Visible = true;
                pictureBox1.BringToFront();

                // The grid is created once and reused; each report replaces its lines.
                if (myAlgor.LinieSelekcji != null)
                {
                    if (selGrid == null)
                    {
                        selGrid = new MySelectionGrid(new ControlParams(), (IEdenControl)this.Parent.Parent);
                        Panel.Panel1.Controls.Add(selGrid);
                        selGrid.BringToFront();
                    }
                    selGrid.SetColumnParams(myAlgor.LinieSelekcji);
                    ((Control)selGrid).Visible = true;
                    ((Control)selGrid).BringToFront();
                    (selGrid as Control).Refresh();
                }
            }
            else
            {
                // Direct run without a selection form. The format's scales go through the same
                // 20..200 rule as in cmdRapGridRun.
                if (!b_cmdStart)
                {
                    Messages.ShowMessage("Wybierz raport", "Komunikat", MessageBoxButtons.OK);
                    return;
                }
                comboRaport.ComboBox.Cursor = Cursors.WaitCursor;
                if (newParam)
                {
                    if (myImage.formatReportR.ColumnScale < 20 || myImage.formatReportR.ColumnScale > 200)
                    {
                        this.MyHorizontalScale = 100;
                    }
                    else
                    {
                        this.MyHorizontalScale = myImage.formatReportR.ColumnScale;
                    }
                    if (myImage.formatReportR.RowScale < 20 || myImage.formatReportR.RowScale > 200)
                    {
                        this.MyVerticalScale = 100;
                    }
                    else
                    {
                        this.MyVerticalScale = myImage.formatReportR.RowScale;
                    }
                    this.MyPageOrientation = myImage.formatReportR.PageOrientationVertical ? PageOrientation.Horizontal : PageOrientation.Vertical;

                    this.MyCopiesCount = myImage.formatReportR.CopiesCount;
                    if (this.MyCopiesCount < 1) { this.MyCopiesCount = 1; }
                }
                Panel.Panel2Collapsed = true;
                this.Visible = true;
                cmdStart(sender, e);
                comboRaport.ComboBox.Cursor = Cursors.Arrow;
            }
        }

        private void AddInterView()
        {
            // Copies the form's interview values into the algorithm. ':' is removed from names and
            // single quotes from string values: ":x" with "'abc'" becomes x = abc.
            foreach (var interview1 in this.MyForm.Interview)
            {
                if (interview1.Value is string)
                {
                    myAlgor.DodajZmienna(interview1.Key.Replace(":", ""), interview1.Value.ToString().Replace("'", ""));
                }
                else
                {
                    myAlgor.DodajZmienna(interview1.Key.Replace(":", ""), interview1.Value);
                }
            }
        }

        public void cmdRapRun(object sender, EventArgs e)
        {
            // Runs the report chosen in cmdRapCB with the values entered on the selection form.
            if (!b_cmdStart)
            {
                Messages.ShowMessage("Wybierz raport", "Komunikat", MessageBoxButtons.OK);
                return;
            }
            if (myAlgor.cpSelTextBox == null)
            {
                Messages.ShowMessage("Wybierz raport", "Komunikat", MessageBoxButtons.OK);
                return;
            }
            comboRaport.ComboBox.Cursor = Cursors.WaitCursor;
            if (newParam)
            {
                if (myImage.formatReportR.ColumnScale < 20 || myImage.formatReportR.ColumnScale > 200)
                {
                    this.MyHorizontalScale = 100;
                }
                else
                {
                    this.MyHorizontalScale = myImage.formatReportR.ColumnScale;
                }
                if (myImage.formatReportR.RowScale < 20 || myImage.formatReportR.RowScale > 200)
                {
                    this.MyVerticalScale = 100;
                }
                else
                {
                    this.MyVerticalScale = myImage.formatReportR.RowScale;
                }
                this.MyPageOrientation = myImage.formatReportR.PageOrientationVertical ? PageOrientation.Horizontal : PageOrientation.Vertical;
                this.MyCopiesCount = myImage.formatReportR.CopiesCount;
                if (this.MyCopiesCount < 1) { this.MyCopiesCount = 1; }
            }
            this.DodajZmienna("WarSelekt", "");
            if (selGrid != null)
            {
                // MyValid is set before the condition is read; building the condition clears it
                // when a field fails validation, which stops the run.
                selGrid.MyValid = true;
                this.WstawSelekcjePolowa = selGrid.WhereCondition.Trim();
                if (!selGrid.MyValid)
                {
                    Messages.ShowMessage("Uruchomienie funkcji nie powiodło się. - Walidacja pola nie jest poprawna", "Raport", MessageBoxButtons.OK);
                    comboRaport.ComboBox.Cursor = Cursors.Arrow;
                    return;
                }
                this.dbDataParams = selGrid.DbDataParams;
                foreach (var zs in selGrid.ZmienneSelekcji)
                {
                    this.DodajZmienna(zs.Key, zs.Value);
                }
                this.TabelkaSelekcji = selGrid.TabelkaSelekcji;
                ((Control)selGrid).Visible = false;
            }
            // Combos are disabled while the report runs. Their period is read from the form's view
            // under both name forms, e.g. roka and arok.
            if (myAlgor.comboRokMc)
            {
                rm_a.Enabled = false;
                string a = rm_a.SelectedValue.ToString();

                this.DodajZmienna("roka", this.MyForm.ReadView(":roka", null));
                this.DodajZmienna("mca", this.MyForm.ReadView(":mca", null));
                this.DodajZmienna("rokKala", this.MyForm.ReadView(":rokKala", null));
                this.DodajZmienna("mcKala", this.MyForm.ReadView(":mcKala", null));
                this.DodajZmienna("ksiegia", this.MyForm.ReadView(":ksiegia", null));
                this.DodajZmienna("arok", this.MyForm.ReadView(":roka", null));
                this.DodajZmienna("amc", this.MyForm.ReadView(":mca", null));
                this.DodajZmienna("aksiegi", this.MyForm.ReadView(":ksiegia", null));
                if (myAlgor.comboRokMc2)
                {
                    rm_b.Enabled = false;
                    string b = rm_b.SelectedValue.ToString();

                    this.DodajZmienna("rokb", this.MyForm.ReadView(":rokb", null));
                    this.DodajZmienna("mcb", this.MyForm.ReadView(":mcb", null));
                    this.DodajZmienna("rokKalb", this.MyForm.ReadView(":rokKalb", null));
                    this.DodajZmienna("mcKalb", this.MyForm.ReadView(":mcKalb", null));
                    this.DodajZmienna("ksiegib", this.MyForm.ReadView(":ksiegib", null));
                    this.DodajZmienna("brok", this.MyForm.ReadView(":rokb", null));
                    this.DodajZmienna("bmc", this.MyForm.ReadView(":mcb", null));
                    this.DodajZmienna("bksiegi", this.MyForm.ReadView(":ksiegib", null));
                }
            }
            if (myAlgor.cpSelTextBox.Count > 0)
            {
                foreach (KeyValuePair<string, Eden.Src.Gui.ColumnParams> znTB in myAlgor.cpSelTextBox)
                {
                    // Each text box's value is read from its inner control.
                    this.DodajZmienna(znTB.Key, pictureBox1.Controls[znTB.Key].Controls[0].Text);
                }
            }
            if (myAlgor.comboRok)
            {
                rok_c.Enabled = false;
                // Setting the index to -1 and back raises the change event again, so the view
                // values read next come from the combo's current choice.
                int kkk = rok_c.SelectedIndex;
                rok_c.SelectedIndex = -1;
                rok_c.SelectedIndex = kkk;

                this.DodajZmienna("rokc", this.MyForm.ReadView(":rokc", null));
                this.DodajZmienna("rokKalc", this.MyForm.ReadView(":rokKalc", null));
                this.DodajZmienna("ksiegic", this.MyForm.ReadView(":ksiegic", null));
                if (myAlgor.comboRok2)
                {
                    rok_d.Enabled = false;
                    kkk = rok_d.SelectedIndex;
                    rok_d.SelectedIndex = -1;
                    rok_d.SelectedIndex = kkk;

                    this.DodajZmienna("rokd", this.MyForm.ReadView(":rokd", null));
                    this.DodajZmienna("ksiegid", this.MyForm.ReadView(":ksiegid", null));
                }
            }
            if (pictureBox1 != null)
            {
                pictureBox1.Visible = false;
            }
            Panel.Panel2Collapsed = true;
            this.BringToFront();
            this.Visible = true;
            cmdStart(sender, EventArgs.Empty);
            if (comboRaport.ComboBox != null)
            {
                comboRaport.ComboBox.Cursor = Cursors.Arrow;
            }
        }

        #endregion

        #region WarunkiSelekcji

        /// <summary>Warunki selekcji</summary>
        public List<string[]> WarunkiSelekcji
        {
            set { warunkiSelekcji = value; }
            get { return warunkiSelekcji; }
        }


        /// <summary>Parametry selekcji</summary>
        public List<IDbDataParameter> DbDataParams
        {
            get { return this.dbDataParams; }
            set { this.dbDataParams = value; }
        }

        /// <summary>TabelkaSelekcji</summary>
        public List<List<object>> TabelkaSelekcji
        {
            get { return this.tabelkaSelekcji; }
            set { this.tabelkaSelekcji = value; }
        }


        #endregion

        public void AddChild(IEdenControl child, int tryb)
        {
        }

        public MyForm MyForm
        {
            get
            {
                // Falls back to the most recently opened MyForm when this control is not hosted in
                // one.
                var formp = FindForm();
                if (formp == null || !(formp is MyForm))
                {
                    formp = MyForm.OpenedForms[MyForm.OpenedForms.Count - 1];
                }

                return formp as MyForm;
            }
        }

        /// <summary>
        /// The interface members forward to the control's own name, enabled state and visibility.
        /// </summary>
        string IEdenControl.Name
        {
            get
            {
                return Name;
            }
            set
            {
                Name = value;
            }
        }

        bool IEdenControl.Enabled
        {
            get
            {
                return Enabled;
            }
            set
            {
                Enabled = value;
            }
        }

        bool IEdenControl.Visible
        {
            get
            {
                return Visible;
            }
            set
            {
                Visible = value;
            }
        }
    }
}
