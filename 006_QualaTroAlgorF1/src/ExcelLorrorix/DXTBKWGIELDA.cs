/*
 * Clears or keeps amount columns in dane.lorrorix_gielda, then loads them from a spreadsheet row
 * by row. From the second sheet row onward each row's cells go into one array, the record is found
 * by a slice of the login in array slot 51, and thirteen amounts from slots 38–50 are written to
 * it. Rows with no matching record are reported and skipped; at the end the sheet is closed and
 * dane.lorrorix_gielda() is run once.
 */
using System;

namespace QualaTro.Algor.F1.ExcelLorrorix
{
    public class DXTBKWGIELDA : AlgorBase
    {

        public void A00()
        {
#region algor

            x = ShowM("Czy wyczyścić wszystkie pola kwotowe z pitów z  poprzedniego wczytania ?", "Import", 4, 1);
            // The reset runs only when the dialog returns 6; otherwise old amounts stay on records
            // whose login is not matched in this sheet.
            if (x == 6) { sx = @"
                        UPDATE dane.lorrorix_gielda SET p43 = null, p44 = null, p45 = null, p46 = null, p47 = null,
            		 					  p48 = null, p53 = null, p54 = null, p55 = null, p56 = null,
            							  p57 = null, p58 = null, p59  = null"; SqlSetCommand(sx); SqlOpenDml(); }
            // Cell from column q goes to slot q-1; the same array is refilled for every row.
            v = Tabl(new object[98]);

            XlsOpen();
            XlsSetDateColumns("17");
            kolumny = XlsColumnCount();
            rekordy = XlsRowCount();

            // The earlier reset has already run when this check cancels the import.
            if (kolumny == -1 || rekordy == -1)
            {
              ShowM("Plik nie został otworzony, import został anulowany!", "Import", 0);
              return;
            }

            gl = 1;
            // Row 1 is skipped as the header row.
            lp = 1; for (int vw = 2; vw <= rekordy; vw++) {
            ProgressStart();
            for (int q = 1; q <= kolumny; q++) {
            dane = XlsRead(vw, q);
            v[q - 1] = dane; }

            // substring(:_login,2,5) keeps five characters from position 2, e.g. "X12345Z" gives
            // "12345".
            SqlSetCommand(@" SELECT id FROM dane.lorrorix_gielda WHERE mt_login = substring(:_login,2,5) ");
            SqlAddParameter("_login", FB.String, v[51]);
            SqlOpenQuery();
            TId = ReadSelect();
            if (IsSelect == false)
            {
               ShowM("Nie zlokalizowałem klienta z giełdy o loginie " + v[51], "Komunikat", 0, 2);
               continue;
            }
            else {
              si = @"
                        UPDATE dane.lorrorix_gielda SET p43 = :_p43, p44 = :_p44, p45 = :_p45, p46 = :_p46, p47 = :_p47,
            		 					  p48 = :_p48, p53 = :_p53, p54 = :_p54, p55 = :_p55, p56 = :_p56,
            							  p57 = :_p57, p58 = :_p58, p59  = :_p59
            						   WHERE id =:_id"; SqlSetCommand(si);
            SqlAddParameter("_id", FB.Int, TId[0]);
            // Slots 38–43 fill p43–p48 and slots 44–50 fill p53–p59; p49–p52 are left untouched.
            SqlAddParameter("_p43", FB.Float, v[38]);
            SqlAddParameter("_p44", FB.Float, v[39]);
            SqlAddParameter("_p45", FB.Float, v[40]);
            SqlAddParameter("_p46", FB.Float, v[41]);
            SqlAddParameter("_p47", FB.Float, v[42]);
            SqlAddParameter("_p48", FB.Float, v[43]);
            SqlAddParameter("_p53", FB.Float, v[44]);
            SqlAddParameter("_p54", FB.Float, v[45]);
            SqlAddParameter("_p55", FB.Float, v[46]);
            SqlAddParameter("_p56", FB.Float, v[47]);
            SqlAddParameter("_p57", FB.Float, v[48]);
            SqlAddParameter("_p58", FB.Float, v[49]);
            SqlAddParameter("_p59", FB.Float, v[50]);
            SqlOpenDml(); }
            } ProgressStop();
            XlsClose();
            SqlSetCommand("select dane.lorrorix_gielda()");
            SqlOpenDml();
            ShowM("Doczytanie zakończone.", "Księgowość");
#endregion
        }
    }
}
