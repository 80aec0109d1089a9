using QualaTro.Algor;

namespace QualaTro.Report.N1.NaLanvemex
{
    public partial class BNS01DRUZESTAW : ReportBase
    {
        /// <summary>
        /// Entry routine: loads the logo and record, runs the report and header, then builds and
        /// sorts the order and total tables only when the header marks the record as a computer
        /// set.
        /// </summary>
        public void A00()
        {

            // Ścieżka do zasobów
            x = 0;
            TPath = GetPath(0);
            // ---------- Logo do wydruku -------------
            this.EmfToSpoolStream(TPath + "logo_WELBELOR.png", "LogoEMF");


            // Pobranie danych do wydruku
            T = ReadField(new string[] { "id" });

            rodz = "<<>>";

            // uruchamia raport
            RunAlgor(raportShort, 90);

            // -------- Nagłówek
            Header(raportShort, 91);

            // Sprawdzam dane z nagłówka
            if (!(TNaglowek[3]))
            {
                // Not a computer set: the user is told and printing stops before any tables are
                // built or sorted.
                ShowM("To nie jest zestaw komputerowy!", "Narzędziownia", 0, 2);
                return;
            }

            // Both tables are created just before sorting, so they exist only on the computer-set
            // path.
            TOrder = Tabl(new object[] { 0 });
            TKumul = Tabl(new object[] { 0 });

            // Sortuję tablicę
            SqlSorti("t", TOrder, TKumul);
        }
    }
}
