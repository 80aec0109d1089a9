/*
 * Lays out a one-page Polish request to pay a death benefit after an employee dies. Each line is
 * written with Draw at a vertical position p that moves down in fixed steps. The employee name,
 * the header value and the amount come from t and wysokosc, which must be filled before A01 runs.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using QualaTro.Algor;
using QualaTro.Report;

namespace QualaTro.Report.H1.HrOdprawy
{
    public partial class ODPOSMIERT : ReportBase
    {
        #region --- public void A01() { ... } ---
        public void A01()
        {
            // pocz¹tek je¿eli s¹ robione to s¹ jednostronnie na pe³nym A4
            if (lp > 0) NowaStrona();

            Draw("STR", t[3], "Verdana", 09, 1, 0, 0, 0, 05, 29, 0);

            // Przesuwam do tabulacji 55 i piszê resztê 
            p = 55;
            Draw("STR", "       W związku ze zgonem naszego pracownika Pana(ni)", "Courier New", 10, 0, 0, 0, 0, 05, p, 0);

            // Filled values go at 5 plus xDraw, one unit above the dotted blank on the same row,
            // so they read as written onto it.
            x = 5 + xDraw;
            Draw("STR", t[1] + " " + t[2], "Courier New", 10, 01, 0, 0, 0, x + 3, p - 1, 0);

            Draw("STR", "...................................", "Courier New", 10, 0, 0, 0, 0, x + 2, p, 0);

            p = p + 5;
            Draw("STR", "zaistniałym w czasie trwania stosunku pracy (lub w czasie pobierania zasiłku chorobowego)", "Courier New", 10, 0, 0, 0, 0, 05, p, 0);

            p = p + 5;
            Draw("STR", "Dział Kadr zwraca się o wypłacenie odprawy pośmiertnej w wysokości", "Courier New", 10, 0, 0, 0, 0, 05, p, 0);

            x = 5 + xDraw;
            // Same placement as the name: wysokosc sits just above its dotted blank.
            Draw("STR", wysokosc, "Courier New", 10, 01, 0, 0, 0, x + 3, p - 1, 0);

            Draw("STR", "....................", "Courier New", 10, 0, 0, 0, 0, x + 2, p, 0);
            p = p + 5;
            Draw("STR", "wynagrodzenia.", "Courier New", 10, 0, 0, 0, 0, 05, p, 0);

            // Podstawa prawna odprawy pieniê¿eniej
            p = p + 10;
            Draw("STR", "Podstawa prawna:", "Courier New", 10, 4, 0, 0, 0, 05, p, 0);

            // Brzmienie przepisu
            p = p + 5;
            Draw("STR", "Art. 93 ustawy z dnia 26 czerwca 1974 r. - Kodeks Pracy (t. jedn.: Dz. U. z 1998 r. ", "Courier New", 10, 0, 0, 0, 0, 05, p, 0);

            p = p + 5;
            Draw("STR", "Nr 21, poz. 94 z poźn. zm.)", "Courier New", 10, 0, 0, 0, 0, 05, p, 0);

            // The 30-unit gap leaves room for a handwritten signature above the dotted line at
            // column 135.
            p = p + 30;
            Draw("STR", "............................", "Courier New", 10, 0, 0, 0, 0, 135, p, 0);

            p = p + 5;
            Draw("STR", "podpis pracodawcy lub", "Courier New", 9, 2, 0, 0, 0, 145, p, 0);

            p = p + 4;
            Draw("STR", "osoby upoważnionej", "Courier New", 9, 2, 0, 0, 0, 150, p, 0);
        }
        #endregion --- public void A01() { ... } ---
    }
}
