/*
 * Sets report defaults and draws the report header. A00 fills any empty fields with defaults
 * (datap from DataNowD, czas_p 8, punkt1 "0", nowy false), names the report, runs A90 and Header,
 * then passes two tables to SqlSorti. A91 defaults pieczec to true, copies datap into
 * raport_wydruk, runs NAGLOWEKKADR and, when tytul is set, draws a centred title.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrPisma
{
    public partial class INFORMUP : ReportBase
    {
        public void A91()
        {
            if (IsEmpty(pieczec))
            {
                pieczec = true;
            }
            raport_wydruk = datap;
            // The flag is inverted for the algorithm: pieczec true passes 0, false passes 1.
            if (pieczec)
            {
                RunAlgor("NAGLOWEKKADR", 0);
            }
            else
            {
                RunAlgor("NAGLOWEKKADR", 1);
            }
            if (tytul)
            {
                opis = "INFORMACJA";
                #region StringWidth
                // Centres the text on x = 105 by subtracting half its measured width; a width of
                // 40 gives x = 85.
                x = 105.0 - ToInt(LengthText(opis, "Verdana", 13, 1) / 2.0);
                Draw("STR", opis, "Verdana", 13, 1, 0, 0, 0, x, 35, 0);
                #endregion StringWidth
            }
        }
        #region Virtual methods
        public void A00()
        {
            #region Rej_ReadOnly
            datap = IsEmpty(datap) ? DataNowD() : datap;
            lp = 0;
            #endregion Rej_ReadOnly
            // An unset start hour becomes 8.
            czas_p = IsEmpty(czas_p) ? 8 : czas_p; // Domyœlna godz. ZO (8:00)
            punkt1 = IsEmpty(punkt1) ? "0" : punkt1;
            nowy = IsEmpty(nowy) ? false : nowy;
            raport = "INFORMUP";
            A90();
            Header(raport, 91);
            #region Zapis tablicy
            TOrder = Tabl( 8 );
            TKumul = Tabl( 130 );
            SqlSorti("t", TOrder, TKumul);
            #endregion Zapis tablicy
        }
        #endregion Virtual methods
        #region Declarations
		#region Labels
		#endregion Labels
		#region Buttons
		#endregion Buttons
		#region Variables
		#endregion Variables
        #endregion Declarations
    }
}
