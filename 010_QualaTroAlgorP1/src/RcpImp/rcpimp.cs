/*
 * Imports time-clock records for the current calendar year and month (rokKal, mcKal) into the
 * database, after an archive check and a user confirmation. A00 picks the A02 path when idfirm is
 * "ODG" and the A01 path otherwise; A11 is a third variant not reached from A00. A01 bulk-loads a
 * semicolon CSV into a table and hands all processing to one SQL function. A11 and A02 instead
 * read a caret-separated file into the "BB" view and send the third column of each row to a SQL
 * function one row at a time.
 */
using QualaTro.Algor.P1.RcpImp;

namespace QualaTro.Algor.P1.RcpImp
{
    public class RCPIMP : AlgorBase
    {
        /// <summary>
        /// The comparison is exact and case-sensitive, so any other idfirm value, including null,
        /// goes to A01.
        /// </summary>
        public void A00()
        {
            if (idfirm == "ODG")
            {
                A02();
            }
            else
            {
                A01();
            }
        }
        public void A01()
        {
            _rok = rokKal;
            _mc = mcKal;
            sr = " ";
            nr_wyc = 0;
            sciezka = GetPath(2);
            // When RMKalArchiw reports the period as archived, the import stops before any file is
            // read or any SQL is run.
            TN = RMKalArchiw("P1", rokKal, mcKal);
            if (TN == true)
            {
                ShowM("Rok archiwalny - Dopisanie z czytnika rcp niemożliwe !", "Kadry");
                return;
            }
            // Only a return value of 6 from the confirmation prompt continues; any other answer
            // ends the method silently.
            y = ShowM("Czy wczytać RCP ?", "Kadry", 4, 1);
            if (y == 6)
            {
                T = Tabl(new string[] { "C" });
                ProgressStart();
                // CsvToPgLine returns -1 when no file was selected, and the check below then stops
                // before the SQL function runs.
                x = CsvToPgLine(sciezka, ";", "my_tabela", "yyyy-MM-dd", 4, true, "T");
                ProgressStop();
                if (x == -1) { ShowM("Brak wybranego pliku do importu."); return; }
                // The database function works on the rows just loaded into my_tabela, so it must
                // run after the CSV load.
                SqlSetCommand(" SELECT iksys.rcp_wczytanie_sql(:_r::smallint,:_m::smallint); ", 0);
                SqlAddParameter("_r", _rok);
                SqlAddParameter("_m", _mc);
                SqlOpenQuery();
                KOM = ReadSelect();
                // Only the first returned value is shown, and only when it is not empty.
                if (!IsEmpty(KOM[0])) { ShowM(KOM[0], "Komunikat", 0, 0); }
            }
        }
        public void A11()
        {
            _rok = rokKal;
            _mc = mcKal;
            sr = " ";
            nr_wyc = 0;
            sciezka = GetPath(2);
            TN = RMKalArchiw("P1", rokKal, mcKal);
            if (TN == true)
            {
                ShowM("Rok archiwalny - Dopisanie z czytnika rcp niemożliwe!!", "Kadry");
                return;
            }
            y = ShowM("Czy wczytać RCP ?", "Kadry", 4, 1);
            if (y == 6)
            {
                // The view is cleared first so rows from an earlier import are not sent again.
                DTVRemove("BB");
                CsvToDtv(sciezka, "^", "BB", "yy-MM-dd", 0, true);
                ProgressStart();
                r = DTVCount("BB");
                if (r > 0)
                {
                    // Row 1 is first sent with the flag set to true; any reply other than "OK"
                    // stops the whole import.
                    keyV = DTVReadKeyV("BB", 1);
                    tab = DTVTabl("BB", keyV);
                    SqlSetCommand(" SELECT iksys.rcp_wczytanie(:_wiersz::text,:_r::smallint,:_m::smallint,true::boolean)");
                    SqlAddParameter("_wiersz", tab[2]);
                    SqlAddParameter("_r", _rok);
                    SqlAddParameter("_m", _mc);
                    SqlOpenQuery();
                    KOM = ReadSelect();
                    if (KOM[0] != "OK") { ShowM(KOM[0], "Komunikat", 0, 0); ProgressStop(); return; }
                    // The loop starts at 1, so row 1 is sent a second time, now with the flag set
                    // to false; any non-empty reply is shown, but the loop goes on.
                    for (var i = 1; i <= r; i++)
                    {
                        keyV = DTVReadKeyV("BB", i);
                        tab = DTVTabl("BB", keyV);
                        SqlSetCommand(" SELECT iksys.rcp_wczytanie(:_wiersz::text,:_r::smallint,:_m::smallint,false::boolean)");
                        SqlAddParameter("_wiersz", tab[2]);
                        SqlAddParameter("_r", _rok);
                        SqlAddParameter("_m", _mc);
                        SqlOpenQuery();
                        KOM = ReadSelect();
                        if (KOM[0] != "") { ShowM(KOM[0], "Komunikat", 0, 0); }
                    }
                }
                ProgressStop();
                ShowM("Import zakończony", "Import", 0, 0);
            }
        }

        public void A02()
        {
            _rok = rokKal;
            _mc = mcKal;
            sr = " ";
            nr_wyc = 0;
            sciezka = GetPath(2);
            TN = RMKalArchiw("P1", rokKal, mcKal);
            if (TN == true)
            {
                ShowM("Rok archiwalny - Dopisanie z czytnika rcp niemożliwe!!", "Kadry");
                return;
            }
            y = ShowM("Czy wczytać RCP ?", "Kadry", 4, 1);
            if (y == 6)
            {
                DTVRemove("BB");
                // The path argument is empty here, unlike in A11, which passes the path from
                // GetPath(2).
                CsvToDtv("", "^", "BB", "yy-MM-dd");
                ProgressStart();
                r = DTVCount("BB");
                if (r > 0)
                {
                    // Row 3 is used for the true-flag call, and the loop below also starts at 3,
                    // so rows 1 and 2 are never sent.
                    keyV = DTVReadKeyV("BB", 3);
                    tab = DTVTabl("BB", keyV);
                    SqlSetCommand(" SELECT iksys.rcp_wczytanie_odg(:_wiersz::text,:_r::smallint,:_m::smallint,true::boolean)");
                    SqlAddParameter("_wiersz", tab[2]);
                    SqlAddParameter("_r", _rok);
                    SqlAddParameter("_m", _mc);
                    SqlOpenQuery();
                    KOM = ReadSelect();
                    if (KOM[0] != "OK") { ShowM(KOM[0], "Komunikat", 0, 0); ProgressStop(); return; }
                    for (var i = 3; i <= r; i++)
                    {
                        keyV = DTVReadKeyV("BB", i);
                        tab = DTVTabl("BB", keyV);
                        SqlSetCommand(" SELECT iksys.rcp_wczytanie_odg(:_wiersz::text,:_r::smallint,:_m::smallint,false::boolean)");
                        SqlAddParameter("_wiersz", tab[2]);
                        SqlAddParameter("_r", _rok);
                        SqlAddParameter("_m", _mc);
                        SqlOpenQuery();
                        KOM = ReadSelect();
                        if (KOM[0] != "") { ShowM(KOM[0], "Komunikat", 0, 0); }
                    }
                }
                ProgressStop();
                ShowM("Import zakończony", "Import", 0, 0);
            }
        }
    }
}
