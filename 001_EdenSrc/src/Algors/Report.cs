using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Eden.Src.Algors
{
    using System;

    [Serializable]
	public class ColumnFormat
    {
        public string Mask;
        public bool Separator;
        public DataGridViewContentAlignment Alignment;
        public Font Font;
        public Color Color;
        public Color ColorValueBelowZero;
        public Color BackgroundColor;
        public int Angle;
    }

    [Serializable]
    public class Report
    {
        Dictionary<string, RowFormat> rows;
        string shortName;
        string title;
        int rowsPerPage;
        int columnsPerPage;
        int copiesCount;
        int leftMargin;
        int topMargin;
        int rightMargin;
        int bottomMargin;
        bool pageOrientationVertical;
        int podajnik;
        int headerLineCount;
        int headerNotColumnLineCount;
        int footerLineCount;
        int rowScale;
        int columnScale;
        string rtfHelp;

		public Report(string shortName, string title)
		{
			this.shortName = shortName;
			this.title = title;
            this.rows = new Dictionary<string, RowFormat>();
            this.rtfHelp = null;
		}        

        /// <summary>
        /// Jako klucz przyjmuje mnemonik raportu
        /// </summary>
        public string ShortName
		{
			get
			{
				return shortName;
			}
		}

        /// <summary>
        /// Opis raportu
        /// </summary>
		public string Title
		{
			get
			{
				return title;
			}
		}

        /// <summary>
        /// Określa, ile wierszy na jednej stronie wydruku
        /// </summary>
		public int RowsPerPage
		{
			get
			{
				return rowsPerPage;
			}
			set
			{
				rowsPerPage = value;
			}
		}

        /// <summary>
        /// Określa, ile kolumn na jednej stronie wydruku
        /// </summary>
		public int ColumnsPerPage
		{
			get
			{
				return columnsPerPage;
			}
			set
			{
				columnsPerPage = value;
			}
		}

        /// <summary>
        /// Określa ile kopii raportu będzie drukowane
        /// </summary>
		public int CopiesCount
		{
			get
			{
				return copiesCount;
			}
			set
			{
				copiesCount = value;
			}
		}

        /// <summary>
        /// Określa margines strony L
        /// </summary>
		public int LeftMargin
		{
			get
			{
				return leftMargin;
			}
			set
			{
				leftMargin = value;
			}
		}

        /// <summary>
        /// Określa margines górny
        /// </summary>
		public int TopMargin
		{
			get
			{
				return topMargin;
			}
			set
			{
				topMargin = value;
			}
		}

        /// <summary>
        /// Określa margines P
        /// </summary>
		public int RightMargin
		{
			get
			{
				return rightMargin;
			}
			set
			{
				rightMargin = value;
			}
		}

        /// <summary>
        /// Określa margines dolny
        /// </summary>
		public int BottomMargin
		{
			get
			{
				return bottomMargin;
			}
			set
			{
				bottomMargin = value;
			}
		}

        /// <summary>
        /// True, jeżeli raport jest drukawny wzdłuż strony
        /// </summary>
		public bool PageOrientationVertical
		{
			get
			{
				return pageOrientationVertical;
			}
			set
			{
				pageOrientationVertical = value;
			}
		}

        /// <summary>
        /// Parametr słuzy do załadowania odpowiedniego podajnika dla raportu.
        /// </summary>
		public int Podajnik
		{
			get
			{
				return podajnik;
			}
			set
			{
				podajnik = value;
			}
		}

        public Dictionary<string, RowFormat> Rows
        {
            get
            {
                return rows;
            }
        }

        /// <summary>
        /// Ile wierszy zajmuje nagłówek
        /// </summary>
        public int HeaderLineCount
        {
            get
            {
                return headerLineCount;
            }
            set
            {
                headerLineCount = value;
            }
        }

        /// <summary>
        /// Ile wierszy nagłówka zajmuje nagłówek nie związany z nagłówkiem wierszy
        /// </summary>
        public int HeaderNotColumnLineCount
        {
            get
            {
                return headerNotColumnLineCount;
            }
            set
            {
                headerNotColumnLineCount = value;
            }
        }

        /// <summary>
        /// Ile wierszy zajmuje stopka
        /// </summary>
        public int FooterLineCount
        {
            get
            {
                return footerLineCount;
            }
            set
            {
                footerLineCount = value;
            }
        }

        /// <summary>
        /// Skala wierszy
        /// </summary>
        public int RowScale
        {
            get
            {
                return rowScale;
            }
            set
            {
                rowScale = value;
            }
        }

        /// <summary>
        /// Skala kolumn
        /// </summary>
        public int ColumnScale
        {
            get
            {
                return columnScale;
            }
            set
            {
                columnScale = value;
            }
        }

        /// <summary>
        /// Tekst "Pomoc"
        /// </summary>
        public string RtfHelp
        {
            get
            {
                return rtfHelp;
            }
            set
            {
                rtfHelp = value;
            }
        }
	}

    [Serializable]
    public class RowFormat
    {
        public RowBorder RowBorder;
        public BorderParams TopBorder;
        public BorderParams BottomBorder;
        public Dictionary<byte, ColumnFormat> Columns; //Kolumny kolejne są indeksowane jako 0 ...
        public Font Font;
        public Color Color;

        public bool SeparatorBeforeFirstColumn;

        public bool EjectNewPageAfter;

        public object Graphics;

        public ReportGraphicsType GraphicsType;

        public int RowIdent;

        public int TopPadding;

        public int BottomPadding;
    }
}
