/*
 * Lays out the BOCR01ZLECENIE report: A00 prepares the run by loading the logo, reading the panel
 * id, registering entries 90 and 92 for raportShort and setting a sort, while A92 draws the footer
 * rule and page texts.
 */
#pragma warning disable 1591
namespace QualaTro.Report.M1.OCWydruki
{
    
    
    /// <summary>
    /// Raport BOCR01ZLECENIE
    /// </summary>
    public partial class BOCR01ZLECENIE : QualaTro.Algor.ReportBase
    {
        
        
        #region Metoda A92 - Stopka
        
        /// <summary>
        /// Stopka raportu  - [AREA] FOOTER
        /// </summary>
        public void A92()
        {
            // Both coordinate pairs share 285, so the rule runs level across the footer, above the
            // texts placed at 287.
            Draw(new object[] {
                        "LIN",
                        5,
                        285,
                        205,
                        285,
                        0,
                        0,
                        0,
                        1});
            // Page template in 8-point Times New Roman, anchored at 180 toward the right.
            Draw(new object[] {
                        "NRS",
                        "Strona + | Strona +/ *",
                        "Times New Roman",
                        8,
                        0,
                        0,
                        0,
                        0,
                        180,
                        287,
                        0});
            // Empty text at the left edge; unlike the NRS entry, its fifth value is 1.
            Draw(new object[] {
                        "STR",
                        "",
                        "Times New Roman",
                        8,
                        1,
                        0,
                        0,
                        0,
                        7,
                        287,
                        0});
        }
        #endregion
        
        #region Metoda A00 - Start
        
        /// <summary>
        /// Poczatek raportu  - [AREA] PREOPEN
        /// </summary>
        public void A00()
        {
            TPath = GetPath(0);
            // Needs TPath from the previous step, so that assignment must come first.
            EmfToSpoolStream(TPath + "DK_logo.jpg", "LogoEMF");
            TK = ReadFieldPanel(new string[] {
                        "OCR01",
                        "id"});
            RunAlgor(raportShort, 90);
            // The 92 matches this class's A92 footer method.
            Footer(raportShort, 92);
            TOrder = Tabl(new object[] {
                        0});
            TKumul = Tabl(new object[] {
                        0});
            // Both tables hold a single 0 and are passed with "t" to set the sort.
            SqlSorti("t", TOrder, TKumul);
        }
        #endregion
    }
}
#pragma warning restore 1591
