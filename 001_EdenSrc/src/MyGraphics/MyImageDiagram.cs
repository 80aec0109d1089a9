namespace Eden.Src.MyGraphics {
    using System;
    using System.IO;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Drawing.Printing;
    using System.Drawing.Imaging;
    using System.Collections.Generic;
    using Syncfusion.Windows.Forms.Grid;
    using Eden.Src.Algors;
    using Eden.Src.Gui.Dialogs;
    using Eden.Src.Gui.Controls;


    ////////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>   My image diagram. </summary>
    ////////////////////////////////////////////////////////////////////////////////////////////////////
    public abstract class MyImageDiagram:ReportSpooler {
        protected MyImageDiagram() {
        }
        /////////////////////////////////////////////////////////////////////
        // deklaracje
        /////////////////////////////////////////////////////////////////////
        protected static float inchToMM = 25.4f;
        protected static readonly int DLUGOSC_GROTU = 9; // znaków
        public bool IsPdf;
        //
        public int strona_SLK;
        public int linia_SLK;
        public Dictionary<int, Dictionary<int, List<int>>> SLK = new Dictionary<int, Dictionary<int, List<int>>>();
        //
        public Algors.Report formatReportR;
        public Algors.Report formatReportV;

        /// <summary>   Rozmiar papieru. </summary>
        protected float paperWidth;
        /// <summary>   Rozmiar papieru. </summary>
        protected float paperHeight;
        public float PaparWidth { get { return this.paperWidth; } }
        public float PaparHeight { get { return this.paperHeight; } }

        /// <summary>   Marginesy na wydruku. </summary>
        public Margins paperMarg;
        /// <summary>   Marginesy wykorzystywane w dokumencie. </summary>
        public Margins docMarg;

        /// <summary>   Graphics używane do tworzenia makiety wydruku. </summary>
        public Graphics gPRN;
        /// <summary>   Przechowuje grafiki raportow. </summary>
        public Dictionary<string, object[]> SpoolVariant = new Dictionary<string, object[]>();
        protected Graphics myGraph;

        public float gDpiX;
        public float gDpiY;
        public Algors.RowFormat rf;

        public Algors.ColumnFormat cf;

        protected float rfH;
        protected float cfL;

        protected const char srednik = ';';
        protected const char cudzyslow = '"';
        protected bool fl_cudz;

        public bool nowaStrona;
        public int maxLinia;   // do wiersza

        public float yTop;      // położenie y Top all pages for raport & vehil
        public float yBottom;   // położenie  Bottom all pages for raport & vehil
        public float xLeft;     // położenie x Left all pages for raport & vehil
        public float xRight;    // położenie x Right all pages for raport & vehil
        public float xPosMarg;  // początek rysowania od prawej strony marginesu
        public float xPos;      // pozycja x raportu w pliku

        // POMIARY OFFSETOW

        public int nLiniaR;              // wierszy raportu w tym raporcie
        public float yPosR;              // bieżąca pozycja y for current raport line
        public float yPosR_min;          // minimalna pozycja y for current raport
        public List<string> ListStronaR = new List<string>();      // lista nazw stron raportu
        public Dictionary<string, float> RowsHeightR = new Dictionary<string, float>();   // wysokości wierszy  RowsHeightR [numer Strony + ";" + numer Wiersza]
        public Dictionary<string, float> ColumnsLeftR= new Dictionary<string,float>();    // pozycje kolumn  ColumnsLeftR[numer Strony + ";" + Nazwa Pola]

        
        // POMIARY SRUBKI
        public int nrStronyV;            // ilość stron pionta dla tego raportu
        public int nLiniaV;              // ilość wierszy pionta w Ctrl dla tego raportu
        public List<string> ListStronaV= new List<string>();       // lista nazw stron pionta
        public Dictionary<string, float> RowsHeightV = new Dictionary<string, float>();   // wysokości wierszy  RowsHeightV[numer Strony + ";" + numer Wiersza]
        public Dictionary<string, float> ColumnsLeftV = new Dictionary<string, float>();  // pozycje kolumn  ColumnsLeftV[numer Strony + ";" + Nazwa Pola]
        public Dictionary<string, float> ColumnsLeftX =new Dictionary<string, float>();   // pozycje kolumn  ColumnsLeftX[numer Strony + ";" + Nazwa Pola]

        private float ypos;              // pozycja pionowa raportu piona aktualnej strony raportu -> nr_Rr
        public float yPosV {
            get { return ypos; }
            set {
                ypos = value;
            }
        }
        public int nrStronyVmax;         // ilośc stron raportu dla tego raportu (w tym załadunku)

        public int nrStronyR = 1;        // ilośc stron raportu dla tego raportu (w tym załadunku)
        /// <summary>	Marginesy wydruku zaczynając od. </summary>
        public float DrawLeftMargin;
        /// <summary>	The offset top margin. </summary>
        public float DrawTopMargin;
        /// <summary>	The auto minimum. </summary>
        public int autoMin = 1;
        public object[] yPosR_awans = new object[0];
        /// <summary>	The i copies. </summary>
        public int iCopies = 1;

        /// <summary>	Print controler. </summary>
        protected MyPrinter myPrinter;

        protected char[] delimit = { ';' };
        /// <summary>	The brush paper. </summary>
        protected Brush brushPaper = Brushes.WhiteSmoke;

        ////////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>   Adds a spool stream. </summary>
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public void addSpoolStream(string nameStream, int iText, string nameCtrl, string nameSelect, Color backcolor, ref Size size) {
            Messages.ShowMessage("FAKE", "Komunikat", MessageBoxButtons.OK);
        }
        /// <summary>
        /// Records the control as an EMF metafile into a new MemoryStream and stores that stream in
        /// SpoolStream under nameStream. iText selects the renderer: 0 grid, 1 text box, 2 rich
        /// text, 9 any other control. Any other value leaves the metafile empty. size receives the
        /// print size computed by the chosen renderer.
        /// </summary>
        public void addSpoolStreamCtrl(string nameStream, Control Ctrl, int iText, ref SizeF size) {
            MemoryStream myStream = new MemoryStream();
            myStream.Position = 0;

            int width = Ctrl.Width;
            int height = Ctrl.Height;

            // The control's device context is the reference for the metafile's resolution. It is
            // released only after the metafile is disposed, so the handle outlives the recording.
            Graphics grfx = Ctrl.CreateGraphics();
            IntPtr handle = grfx.GetHdc();
            // The frame is the control's client size in pixels. Drawing outside 0..width,
            // 0..height can be clipped when the metafile is played back.
            Metafile metafile = new Metafile(myStream, handle,
                new System.Drawing.Rectangle(0, 0, width, height),
                MetafileFrameUnit.Pixel, EmfType.EmfOnly, "");
            Graphics gfx = Graphics.FromImage(metafile);
            switch (iText) {
                case 0: // is GridControl
                    AddGridTextToGraphics(Ctrl, gfx, ref size);
                    break;
                case 1: // forms control
                    AddEditTextToGraphics(Ctrl, gfx, ref size);
                    break;
                case 2: // is RTF
                    AddRtfTextToGraphics(Ctrl, gfx, ref size);
                    break;
                case 9: // every else
                    AddCtrlToGraphics(Ctrl, gfx, ref size);
                    break;
                default:
                    break;
            }
            gfx.Dispose();
            // Rewinds the stream so whoever reads it from SpoolStream starts at the EMF header
            // rather than at the end of the recording.
            myStream.Position = 0;
            // Removing the old key first keeps Add from throwing on a duplicate name. A second
            // capture under the same name replaces the first.
            if (SpoolStream.ContainsKey(nameStream)) { // w razie gdy chcemy drugą kopię raportu, usuwamy poprzednią kopię
                SpoolStream.Remove(nameStream);
            }
            SpoolStream.Add(nameStream, myStream); // lista raportów
            // Disposing gfx above completed the recording. The stream is already stored by
            // reference at this point.
            metafile.Dispose();
            grfx.ReleaseHdc(handle);
            grfx.Dispose();
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>   Adds a rtf text to graphics. </summary>
        ///
        /// <param name="Ctrl"> [in,out] If non-null, the control. </param>
        /// <param name="g">    [in,out] If non-null, the Graphics to process. </param>
        /// <param name="size"> [out] The size. </param>
        ////////////////////////////////////////////////////////////////////////////////////////////////
        private void AddRtfTextToGraphics(Control Ctrl, Graphics g, ref SizeF size) {
            // Ctrl must be a RichTextBoxEx. Any other control throws InvalidCastException here.
            RichTextBoxEx RichCtrl = (RichTextBoxEx)Ctrl;
            int width = Ctrl.Width;
            int height = Ctrl.Height;
            Rectangle rect = new Rectangle(0, 0, width, height);
            Graphics gfx = RichCtrl.CreateGraphics();
            IntPtr handle = gfx.GetHdc();
            int fromPos = 0;
            MemoryStream myStrm = new MemoryStream();
            // A scratch metafile that receives the rendered rich text. It is later reopened from
            // myStrm and drawn into g.
            Metafile metafl = new Metafile(myStrm, handle,
                rect, MetafileFrameUnit.Pixel, EmfType.EmfOnly, "");
            // Renders the whole text, from position 0 to TextLength. rtfImage overwrites height
            // and width with values it reports through out, so size below comes from the rendered
            // content, not from the control. For example, 600 by 900 gives a size of 200 by 300.
            using (Graphics gMeta = Graphics.FromImage(metafl)) {
                fromPos = RichCtrl.rtfImage(fromPos, RichCtrl.TextLength, gMeta, rect, out height, out width);
            }
            metafl.Dispose();
            size.Width = width / 3;
            size.Height = height / 3;
            // The target rectangle grows by 30 pixels in width and by four font heights in height.
            // With a font height of 15 that adds 60 pixels, so text past the control's bottom edge
            // still fits.
            rect.Width = rect.Width + 30;
            rect.Height = rect.Height + RichCtrl.Font.Height * 4;
            // Rewinds myStrm so the finished scratch metafile can be reopened from its start.
            myStrm.Position = 0;
            myStrm.Flush();
            metafl = new Metafile(myStrm);
            g.DrawImage(metafl, rect);
            metafl.Dispose();
            // dispose
            gfx.ReleaseHdc(handle);
            gfx.Dispose();
        }
        ////////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>   Adds an edit text to graphics. </summary>
        ///
        /// <param name="Ctrl"> [in,out] If non-null, the control. </param>
        /// <param name="g">    [in,out] If non-null, the Graphics to process. </param>
        /// <param name="size"> [out] The size. </param>
        ////////////////////////////////////////////////////////////////////////////////////////////////
        private void AddEditTextToGraphics(Control Ctrl, Graphics g, ref SizeF size) {
            // Only the control's Text is drawn, in its font and fore colour, at (2, 2). Borders
            // and background are not reproduced.
            float width = (float)Ctrl.Width;
            float height = (float)Ctrl.Height;
            // Integer division by 3 in float. A 240 by 60 text box gives a size of 80 by 20.
            size.Width = width / 3;
            size.Height = height / 3;
            MyTextBox memCtrl = (MyTextBox)Ctrl;
            using (SolidBrush textBrush = new SolidBrush(memCtrl.ForeColor)) {
                g.DrawString(memCtrl.Text, memCtrl.Font,
                    textBrush,
                    new System.Drawing.Point(2, 2));
            }
        }
        ////////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>   Adds a grid text to graphics. </summary>
        ///
        /// <param name="Ctrl"> [in,out] If non-null, the control. </param>
        /// <param name="g">    [in,out] If non-null, the Graphics to process. </param>
        /// <param name="size"> [out] The size. </param>
        ////////////////////////////////////////////////////////////////////////////////////////////////
        private void AddGridTextToGraphics(Control Ctrl, Graphics g, ref SizeF size) {
            float width = (float)Ctrl.Width;
            float height = (float)Ctrl.Height;
            size.Width = width / 3;
            size.Height = height / 3;

            // Ctrl must be a MyGridDataBoundGrid, otherwise this cast throws.
            MyGridDataBoundGrid memCtrl = (MyGridDataBoundGrid)Ctrl;
            Font MemCtrlfont = memCtrl.Font;
            Brush memCtrlBrush = Brushes.Black;
            string rowvalues;
            float left = 5;
            float top = 5;
            // Cells are written as text row by row from a 5 by 5 pixel offset. left restarts at 5
            // for every row and advances by each column width.
            for (int i = 0; i < memCtrl.Model.RowCount; ++i) {
                left = 5;
                for (int j = 0; j < memCtrl.Model.ColCount; ++j) {
                    // CellValue must not be null, or ToString throws.
                    rowvalues = memCtrl[i, j].CellValue.ToString();
                    memCtrlBrush = new SolidBrush(memCtrl[i, j].TextColor);
                    g.DrawString(rowvalues, MemCtrlfont, memCtrlBrush,
                        new PointF(left, top));
                    memCtrlBrush.Dispose();
                    left += memCtrl.Model.ColWidths[j];
                    // Stops the row once the next column would start past the control width, so
                    // only visible columns are drawn.
                    if (left > width) break;
                }
                // Stops after the first row that ends past the control height.
                top += memCtrl.Model.RowHeights[i];
                if (top > height) break;
            }
            Pen pen = new Pen(Color.Black, 1);
            // After the loop, left holds where the last drawn row ended. The line under row 0 runs
            // only that far. It needs at least one row in the model, because RowHeights[0] is
            // read.
            g.DrawLine(pen, new PointF(0, (float)(memCtrl.Model.RowHeights[0] + 1)), new PointF(left, (float)(memCtrl.Model.RowHeights[0] + 1)));
            left = 5;
            // Vertical separators are placed at every column start across the full height. Unlike
            // the text loop, this loop does not stop at the width.
            for (int j = 0; j < memCtrl.Model.ColCount; ++j) {
                g.DrawLine(pen, new PointF(left, 0), new PointF(left, height));
                left += memCtrl.Model.ColWidths[j];
            }
            pen.Dispose();
        }
        ////////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>   Adds a control to graphics. </summary>
        ///
        /// <param name="Ctrl"> [in,out] If non-null, the control. </param>
        /// <param name="g">    [in,out] If non-null, the Graphics to process. </param>
        /// <param name="size"> [out] The size. </param>
        ////////////////////////////////////////////////////////////////////////////////////////////////
        private void AddCtrlToGraphics(Control Ctrl, Graphics g, ref SizeF size) {
            // Any control is captured through DrawToBitmap, so this part of the metafile is a
            // raster image, not vector output.
            int width = Ctrl.Width;
            int height = Ctrl.Height;
            // Halved, not divided by 3 as the other renderers are. A 300 by 150 control gives a
            // size of 150 by 75.
            size.Width = width / 2f;
            size.Height = height / 2f;

            using (Bitmap bm = new Bitmap(width, height)) {
                Ctrl.DrawToBitmap(bm, Rectangle.FromLTRB(0, 0, width, height));
                g.DrawImage(bm, new RectangleF(0, 0, width, height));
            }
        }

        /// <summary>
        /// Only shows a message box.
        /// </summary>
        public void xx_diaRaportWrite() {
            Messages.ShowMessage("FAKE", "Komunikat", MessageBoxButtons.OK);
        }

        /// <summary>   Stos pamięci strumienia RTF to PDF. </summary>
        public List<MemoryStream> streamRtfToPdf= new List<MemoryStream>();
        /// <summary>   Stos pionu rtf do PDF. </summary>
        public List<PointF> pointRtfToPdf = new List<PointF>();
        /// <summary>   Stos metafile dot PDF. </summary>
        public List<Metafile> metafileRtfToPdf = new List<Metafile>();
    }
}
