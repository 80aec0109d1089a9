using QualaTro.Algor;
using System;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.ExcelOpg
{
    /// <summary>
    /// Imports amounts from a spreadsheet into ks_rtoki for the calendar year, month and ksiegi
    /// value taken from the KK01E tool strip; A00 is the entry point and hands the "KRA" company
    /// case to A01.
    /// </summary>
    public class OPGKROBO : AlgorBase
    {
        public void A00()
        {
            v = Tabl(5);
            rk = ToInt(GetToolStripValue("KK01E", "KK01E_rok_kal"));
            mk = ToInt(GetToolStripValue("KK01E", "KK01E_mc_kal"));
            ks = ksiegi;
            // An archived month stops the method before any query runs, so nothing is deleted or
            // inserted.
            TN = RMKalArchiw("F1", rk, mk);
            if (TN)
            {
                ShowM("Miesiąc archiwalny! Nie można importować danych.", "Komunikat.", 0, 2);
                return;
            }
            // Counts existing rows for the same year, month and ksiegi, so the user is only asked
            // about deleting when there is something to delete.
            SqlSetCommand(@" SELECT count(*) FROM ks_rtoki WHERE rok_kal = :_rok_kal AND mc_kal=:_mc_kal AND ksiegi=:_ksiegi", 0);
            SqlAddParameter("_rok_kal", rk);
            SqlAddParameter("_mc_kal", mk);
            SqlAddParameter("_ksiegi", ks);
            SqlOpenQuery(0);
            TC = ReadSelect(0);
            if (TC[0] > 0)
            {
                opis = "Czy chcesz skasować poprzednią tabele robót za " + rk + " " + mk + " ?";
                k = ShowM(opis, "Komunikat", 4, 0, 1);
                // Only an answer of 6 deletes the old rows; any other answer keeps them and the
                // import below still runs, adding new rows to them.
                if (k == 6)
                {
                    SqlSetCommand(@"DELETE FROM ks_rtoki WHERE rok_kal = :_rok_kal AND mc_kal=:_mc_kal AND ksiegi=:_ksiegi");
                    SqlAddParameter("_rok_kal", rk);
                    SqlAddParameter("_mc_kal", mk);
                    SqlAddParameter("_ksiegi", ks);
                    SqlOpenDml();
                    GridRefresh("KK01E");
                }
            }
            // For "KRA" the spreadsheet has a different column layout, read by A01; A00's own
            // Excel path is skipped.
            if (idfirm == "KRA")
            {
                A01();
                return;
            }
            x = XlsOpen(0);
            // Any result other than 1 ends the import with nothing written.
            if (x != 1)
            {
                ShowM("Import anulowany.", "Komunikat");
                return;
            }
            XlsSetNumberColumns("3,5");
            kolumny = XlsColumnCount();
            rekordy = XlsRowCount();
            for (int r = 1; r <= rekordy; r++)
            {
                ProgressStart();
                for (int i = 1; i <= kolumny; i++)
                {
                    dane = XlsRead(r, i);
                    // Column i lands in v[i - 1], so v[3] is the fourth column (account) and v[4]
                    // the fifth (amount).
                    v[i - 1] = dane;
                }
                // Rows with an empty or zero amount are not inserted.
                if (IsEmpty(v[4]) || v[4] == 0 || ToString(v[4]) == "0")
                    continue;
                // Every row gets the fixed description, and the amount is rounded to two decimals
                // in SQL.
                s2 = "\tINSERT INTO ks_rtoki ( konto,kwota,opis,rok_kal,mc_kal,ksiegi)\r\n            \t\t\t\t\t\t\t\t VALUES (:_konto,round(:_kwota::numeric,2),'roboty w toku',:_rok_kal,:_mc_kal,:_ksiegi)";
                SqlSetCommand(s2);
                SqlAddParameter("_konto", v[3]);
                SqlAddParameter("_kwota", v[4]);
                SqlAddParameter("_rok_kal", rk);
                SqlAddParameter("_mc_kal", mk);
                SqlAddParameter("_ksiegi", ks);
                SqlOpenDml();
            }
            XlsClose();
            GridRefresh("KK01E");
            ProgressStop();
            ShowM("Wczytywanie zakończone", "Komunikat");
        }
        //------------------------------------------
        public void A01()
        {
            // The XlsOpen result is checked here, as in A00.
            x = XlsOpen(0);
            if (x != 1)
            {
                ShowM("Import anulowany.", "Komunikat");
                return;
            }
            x = 0;
            XlsSetNumberColumns("3,5");
            kolumny = XlsColumnCount();
            rekordy = XlsRowCount();
            for (int r = 1; r <= rekordy; r++)
            {
                ProgressStart();
                for (int i = 1; i <= kolumny; i++)
                {
                    dane = XlsRead(r, i);
                    v[i - 1] = dane;
                }
                // Kwota pusta albo zawiera tylko "0" ->także wyrzucamy
                if (IsEmpty(v[3]))
                    continue;
                if (ToString(v[3]) == "0")
                    continue;
                // Skips the header row, whose amount cell holds the text "Kwota".
                if (ToString(v[3]) == "Kwota")
                    continue;
                // The amount is passed as text and its comma is turned into a dot before the
                // numeric cast, so "1234,567" becomes 1234.567 and is stored as 1234.57; a null
                // description falls back to 'roboty w toku'.
                s2 = "\tINSERT INTO ks_rtoki ( konto,kwota,opis,rok_kal,mc_kal,ksiegi)\r\n            \t\t\t\t\t\t\t    VALUES (:_konto,round(replace(:_kwota::text,',','.')::numeric,2),coalesce(:_opis::text,'roboty w toku'::text),:_rok_kal::smallint,:_mc_kal::smallint,:_ksiegi::smallint)";

                SqlSetCommand(s2);
                SqlAddParameterT<string>("_konto", v[1]);
                SqlAddParameterT<string>("_kwota", v[3]);
                SqlAddParameterT<string>("_opis", v[4]);
                // Year, month and ksiegi are sent as Int16 to match the smallint casts in the
                // statement.
                SqlAddParameterT<Int16>("_rok_kal", rk);
                SqlAddParameterT<Int16>("_mc_kal", mk);
                SqlAddParameterT<Int16>("_ksiegi", ks);
                SqlOpenDml();
            }
            XlsClose();
            GridRefresh("KK01E");
            ProgressStop();
            ShowM("Wczytywanie zakończone", "Komunikat");
        }
        //------------------------------------------
        public void A02()
        {
            // Only stops the progress indicator.
            ProgressStop();
        }
    }
}
