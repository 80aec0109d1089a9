/*
 * Declares page-layout setters for report output: size in rows and columns, margins, orientation,
 * copies, tray, header and footer line counts, scale, RTF source and per-row formatting.
 */
namespace Eden.Src.Algors {
    public interface IAlgorFormat {
        void Rozmiar(int rowsPerPage, int columnsPerPage);
        void Margines(int leftMargin, int topMargin, int rightMargin, int bottomMargin);
        /// <summary>
        /// Takes a plain int; the PageOrientation enum uses 1 for Vertical and 2 for Horizontal.
        /// </summary>
        void Orientacja(int pageOrientationVertical);
        void Kopia(int copiesCount);
        void Podajnik(int numerPodajnika);
        void LiczbaLinii(int headerLineCount, int headerNotColumnLineCount, int footerLineCount);
        void Skala(int rowScale, int columnScale);
        void Rtf(string name, string mask);
        void FormatRow(int rowBorder, int ejectPageAfter, int rowIdent, int topPadding, int bottomPadding);
        /// <summary>
        /// TopBorder and BottomBorder take the four int fields of BorderParams, without its colour
        /// or line pattern.
        /// </summary>
        void TopBorder(int borderFromColumn, int borderToColumn, int borderHeight, int rowPadding);
        void BottomBorder(int borderFromColumn, int borderToColumn, int borderHeight, int rowPadding);
    }
}
