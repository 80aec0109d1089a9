/*
 * Report section in two steps: A00 passes twelve column names and labels to ColumnHide, runs the
 * algorithm and header on raportShort, resets the row counter and three totals, then sorts; A01
 * prints one numbered row from t and adds it to each total.
 */
using System.Windows.Forms;

using QualaTro.Algor;

namespace QualaTro.Report.M1 {
    namespace MgStrefa2 {

        public partial class KONTRAB : ReportBase {
            public void A00() {
                ColumnHide("p00", "Liczba pojedyńcza", true);
                ColumnHide("p01", "Typ dokumentu", true);
                ColumnHide("p02", "Numer dokumentu", true);
                ColumnHide("p03", "Magazyn", true);
                ColumnHide("p04", "Data", true);
                ColumnHide("p05", "Indeks", true);
                ColumnHide("p06", "Sztuk", true);
                ColumnHide("p07", "Numer seryjny od", true);
                ColumnHide("p08", "Numer seryjny do", true);
                ColumnHide("p09", "Numer rejestracji", true);
                ColumnHide("p10", "Opis", true);
                ColumnHide("p11", "Jest na magazynie", true);
                selekcja = false;
                RunAlgor(raportShort, 90);
                Header(raportShort, 91);
                // lp numbers the rows printed by A01, and t2, t3 and t4 are emptied, so the counts
                // and sums cover only this run.
                lp = 0;
                t2 = this.SqlZerujT(t2);
                t3 = this.SqlZerujT(t3);
                t4 = this.SqlZerujT(t4);
                TOrder = Tabl(10);
                TKumul = Tabl(25, 20, 0);
                SqlSorti("t", TOrder, TKumul);
                FormatDot("p01", 3, -2);
                FormatDot("p02", 3, -2);
                FormatDot("p03", 3, -2);
            }
            public void A01() {
                // Incrementing before printing makes the first row number 1 after the reset in
                // A00.
                lp += 1;
                // Only elements 0 to 9 of t are printed.
                DruP("p01", lp, t[0],t[1],t[2],t[3],t[4],t[5],t[6],t[7],t[8],t[9], "");
                // The same row t is added into all three totals.
                t2 = this.TablSum(t2, t);
                t3 = this.TablSum(t3, t);
                t4 = this.TablSum(t4, t);
            }
        } // KONTRAB
    } // MgStrefa2 namespace

} // QualaTro.Report.M1
