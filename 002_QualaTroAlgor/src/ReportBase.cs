/*
 * Builds a report's page and row model. Initialise resets the page settings to defaults, then runs
 * the subclass's Init with isInit raised, so that Skala and the short FormatRow write into this
 * model instead of passing to AlgorBase. Row formats live in Rows under their format string, and
 * any FormatRow, border, separator or Rtf call creates one on first use. Each Rtf call appends a
 * column to its row, so columns keep the order in which they are declared.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace QualaTro.Algor
{
    public abstract class ReportBase : AlgorBase
    {
        #region Constructor

        protected ReportBase()
        {
            // Rows is created here as well, so the row methods work even before Initialise runs.
            Rows = new Dictionary<string, RowFormat>();
        }

        #endregion Constructor

        #region Properties

        public int RowsPerPage { get; protected set; }

        public int ColumnsPerPage { get; protected set; }

        public int LeftMargin { get; protected set; }

        public int TopMargin { get; protected set; }

        public int RightMargin { get; protected set; }

        public int BottomMargin { get; protected set; }

        public bool PageOrientationVertical { get; protected set; }

        public int CopiesCount { get; protected set; }

        public int Tray { get; protected set; }

        public int HeaderLineCount { get; protected set; }

        public int HeaderNotColumnLineCount { get; protected set; }

        public int FooterLineCount { get; protected set; }

        public int RowScale { get; protected set; }

        public int ColumnScale { get; protected set; }

        /// <summary>
        /// Only this class replaces the dictionary. Initialise does so on every call, which drops
        /// rows made by an earlier call.
        /// </summary>
        public Dictionary<String, RowFormat> Rows { get; private set; }

        #endregion Properties

        #region Faza pierwsza - inicjalizacja modelu

        /// <summary>
        /// This flag is raised only while Init runs. It makes Skala and the short FormatRow choose
        /// between this model and AlgorBase.
        /// </summary>
        private bool isInit;

        public void Initialise()
        {
            Rows = new Dictionary<String, RowFormat>();
            // The defaults are 90 rows and 0 columns per page, and margins of 2, 5, 5 and 2 for
            // left, top, right and bottom. Then come orientation false, one copy, tray 2 and a
            // scale of 1 by 1. Init may override any of them.
            Rozmiar(90, 0);
            MarginesInit(2, 5, 5, 2);
            Orientacja(false);
            Kopia(1);
            Podajnik(2);
            RowScale = 1;
            ColumnScale = 1;
            // If Init throws, the line after it is not reached and isInit stays true.
            isInit = true;
            Init();
            isInit = false;
        }

        /// <summary>
        /// This is an empty hook for subclasses to declare their page setup and row formats.
        /// Initialise calls it after the defaults are set, with isInit raised.
        /// </summary>
        public virtual void Init()
        {
        }

        public override void Rozmiar(int rowsPerPage, int columnsPerPage)
        {
            RowsPerPage = rowsPerPage;
            ColumnsPerPage = columnsPerPage;
        }

        /// <summary>The margins Initialise starts from.</summary>
        protected void MarginesInit() => MarginesInit(2, 5, 5, 2);
        /// <summary>
        /// The double values are cast to int, which drops the fraction toward zero: 2.9 gives 2 and
        /// -0.5 gives 0.
        /// </summary>
        protected void MarginesInit(double leftMargin, double topMargin, double rightMargin, double bottomMargin) => MarginesInit((int)leftMargin, (int)topMargin, (int)rightMargin, (int)bottomMargin);

        protected void MarginesInit(int leftMargin, int topMargin, int rightMargin, int bottomMargin)
        {
            LeftMargin = leftMargin;
            TopMargin = topMargin;
            RightMargin = rightMargin;
            BottomMargin = bottomMargin;
        }

        /// <summary>True is the landscape page: the host prints PageOrientationVertical as Horizontal.</summary>
        protected void Orientacja(bool horiz)
        {
            PageOrientationVertical = horiz;
        }

        public override void Kopia(int copiesCount)
        {
            CopiesCount = copiesCount;
        }

        public override void Podajnik(int tray)
        {
            Tray = tray;
        }

        /// <summary>
        /// Inside Init, the scales go straight into RowScale and ColumnScale. At any other time the
        /// call goes to AlgorBase's Skala.
        /// </summary>
        public override void Skala(int rowScale, int columnScale)
        {
            if (isInit)
            {
                RowScale = rowScale;
                ColumnScale = columnScale;
            }
            else
            {
                base.Skala(rowScale, columnScale);
            }
        }

        /// <summary>
        /// A row's spacing with no font: inside Init the model's row (the engine's image holds no
        /// report yet, and a row made there has no columns), which keeps its font; outside, the engine's.
        /// </summary>
        public override void FormatRow(string format, int rowBorder, int ejectPageAfter, int rowIdent, int topPadding, int bottomPadding)
        {
            if (!isInit)
            {
                base.FormatRow(format, rowBorder, ejectPageAfter, rowIdent, topPadding, bottomPadding);
                return;
            }
            var row = GetRowFormat(format);
            // The int is cast to RowBorder without a check, so a value that matches no named
            // member is stored as it is.
            row.RowBorder = (RowBorder) rowBorder;
            // Any non-zero value, such as 1 or -1, asks for a page break after the row.
            row.EjectNewPageAfter = ejectPageAfter != 0;
            row.RowIdent = rowIdent;
            row.TopPadding = topPadding;
            row.BottomPadding = bottomPadding;
        }

        #endregion Faza pierwsza - inicjalizacja modelu

        #region Faza pierwsza - inicjalizacja dokumentu

        /// <summary>
        /// Unlike the short overload, this one writes into Rows whether or not Init is running, and
        /// it also sets the row's font and color.
        /// </summary>
        public override void FormatRow
            (string format, int rowBorder, int ejectPageAfter, int rowIdent, int topPadding, int bottomPadding,
             Font font, KnownColor color)
        {
            var row = GetRowFormat(format);
            row.RowBorder = (RowBorder) (rowBorder);
            row.EjectNewPageAfter = ejectPageAfter != 0;
            row.RowIdent = rowIdent;
            row.TopPadding = topPadding;
            row.BottomPadding = bottomPadding;
            row.Font = font;
            row.Color = Color.FromKnownColor(color);
        }

        public override void TopBorder
            (string format, int borderFromColumn, int borderToColumn, int borderHeight, int rowPadding,
             KnownColor color)
        {
            var row = GetRowFormat(format);
            row.TopBorder.BorderFromColumn = borderFromColumn;
            row.TopBorder.BorderToColumn = borderToColumn;
            // A height below 1 is raised to 1, so 0 and -3 both store 1.
            row.TopBorder.BorderHeight = Math.Max(1, borderHeight);
            row.TopBorder.RowPadding = rowPadding;
            row.TopBorder.Color = Color.FromKnownColor(color);
            // The row's color follows the border color as well, so whichever of TopBorder,
            // BottomBorder or the long FormatRow runs last decides it.
            row.Color = Color.FromKnownColor(color);
        }

        public override void BottomBorder
            (string format, int borderFromColumn, int borderToColumn, int borderHeight, int rowPadding,
             int wzorzecLinii, KnownColor color)
        {
            var row = GetRowFormat(format);
            row.BottomBorder.BorderFromColumn = borderFromColumn;
            row.BottomBorder.BorderToColumn = borderToColumn;
            row.BottomBorder.BorderHeight = Math.Max(1, borderHeight);
            row.BottomBorder.RowPadding = rowPadding;
            // The pattern number is stored as invariant-culture text, so 12 becomes "12".
            row.BottomBorder.WzorzecLinii = wzorzecLinii.ToString(CultureInfo.InvariantCulture);
            row.BottomBorder.Color = Color.FromKnownColor(color);
            row.Color = Color.FromKnownColor(color);
        }

        protected void SeparatorBeforeFirstColumn(string format)
        {
            SeparatorBeforeFirstColumn(format, true);
        }

        protected void SeparatorBeforeFirstColumn(string format, bool enabled)
        {
            var row = GetRowFormat(format);
            row.SeparatorBeforeFirstColumn = enabled;
        }

        /// <summary>
        /// Looks the row up by its format string, using the dictionary's default case-sensitive
        /// comparison, and makes a new RowFormat on a miss. A null format makes the dictionary
        /// throw ArgumentNullException.
        /// </summary>
        private RowFormat GetRowFormat(string format)
        {
            RowFormat row;
            if (!Rows.TryGetValue(format, out row))
            {
                row = new RowFormat();
            }
            // Writing back an existing row stores the same instance again, so callers always get
            // the object held in Rows.
            Rows[format] = row;
            return row;
        }

        protected void Rtf(string format, string mask, Font font, Alignment alignment = Alignment.MiddleCenter,
                           bool bold = true, KnownColor color = KnownColor.Black,
                           KnownColor colorValueBelowZero = KnownColor.Black,
                           KnownColor backgroundColor = KnownColor.White)
        {
            var row = GetRowFormat(format);
            // Initializer assignments run in order, and Mask goes first. So the MiddleLeft that an
            // extended mask sets is then replaced by the alignment argument: Rtf("A", "4Z", font)
            // ends with mask "ZZZZ" and MiddleCenter.
            var col = new ColumnFormat
                {
                    Mask = mask,
                    Alignment = alignment,
                    Separator = bold,
                    Font = font,
                    Color = Color.FromKnownColor(color),
                    ColorValueBelowZero = Color.FromKnownColor(colorValueBelowZero),
                    BackgroundColor = Color.FromKnownColor(backgroundColor)
                };

            // The key is the row's current column count, so columns are numbered 0, 1, 2 in call
            // order. The byte cast keeps only the low eight bits, so a count of 256 gives key 0.
            row.Columns[(byte) row.Columns.Count] = col;
        }

        /// <summary>No font: the engine's column font (Verdana 10), as Rtf(format, mask) gives it.</summary>
        protected void Rtf(string format, string mask, Alignment a, Font font = null) => Rtf(format, mask, font ?? Fonts.Verdana10, a);

        // The names some reports give Rtf's and SeparatorBeforeFirstColumn's arguments (RAPORTA7,
        // RACHBANKPZ, ZASWPRAC2, D.Rodziny). C# does not overload on names: the arguments these
        // callers name are declared in another order here, or the flag as bool?, only to keep the
        // signatures apart.
        protected void Rtf(Font font, string id, string maska, Alignment align, bool bold, KnownColor borderL, KnownColor borderR, KnownColor tlo) =>
            Rtf(id, maska, font, align, bold, borderL, borderR, tlo);
        /// <summary>
        /// Reorders the arguments for the main Rtf: foreColor becomes the text color, borderColor
        /// the below-zero color and backColor the background.
        /// </summary>
        protected void Rtf(Font fontName, Alignment align, string Group, string formatString, bool bold, KnownColor foreColor, KnownColor borderColor, KnownColor backColor) =>
            Rtf(Group, formatString, fontName, align, bold, foreColor, borderColor, backColor);
        /// <summary>
        /// Here Draw is the flag that becomes Separator. Line, Border and Back map to the text,
        /// below-zero and background colors.
        /// </summary>
        protected void Rtf(string format, string mask, Font font, Alignment alignment, KnownColor Line, KnownColor Border, KnownColor Back, bool Draw) =>
            Rtf(format, mask, font, alignment, Draw, Line, Border, Back);
        protected void SeparatorBeforeFirstColumn(bool sep, string id) => SeparatorBeforeFirstColumn(id, sep);
        /// <summary>
        /// A null flag counts as true, the same as the one-argument overload.
        /// </summary>
        protected void SeparatorBeforeFirstColumn(string format, bool? pionowy) => SeparatorBeforeFirstColumn(format, pionowy ?? true);

        #endregion Faza pierwsza - inicjalizacja dokumentu
    }
}
