/*
 * Loads spreadsheet rows into a database routine, one call per row. A00 reads the id field, asks
 * the user for an xls file, copies each row's cells into the shared array v, and passes the id and
 * the first six cells to mg.kosztorys_insert.
 */
using System;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.ExcelKosztorys
{
    public class BMR02INSERT : AlgorBase
    {
        public void A00()
        {
            v = Tabl(new object[9]);

            ID = ReadField("id");

            ShowM("Proszę wzkazać plik xls z danymi  w formacie \n lp|indeks|nazwa|j.m.|ilość|cena");

            XlsOpen(0);

            XlsSetNumberColumns("1,5,6");

            kolumny = XlsColumnCount();
            rekordy = XlsRowCount();

            for (int i = 1; i <= rekordy; i++)
            {
                for (int j = 1; j <= kolumny; j++)
                {
                    dane = XlsRead(i, j);

                    // Spreadsheet indexes start at 1, so column j is stored in v[j-1].
                    v[j - 1] = dane;
                }

                // Rows with an empty first cell send nothing to the database.
                if (!IsEmpty(v[0]))
                {
                    s2 = "select mg.kosztorys_insert(:id::bigint,array[\r\n            \t\t\t\t\t\t:p0::text,:p1::text,:p2::text,:p3::text, :p4::text,:p5::text ]) ";

                    SqlSetCommand(s2);

                    SqlAddParameterT<long>("id", ID[0]);

                    // Each cell is sent as text and cast in the SQL.
                    for (int k = 0; k < 6; k++)
                        SqlAddParameterT<string>("p" + k, Convert.ToString((object)v[k]));

                    SqlOpenQuery(2);

                    T = ReadSelect(2);

                    // Any non-empty first value from the query's result is shown to the user.
                    if (!IsEmpty(T[0]))
                    {
                        ShowM(T[0], "Komunikat");
                    }
                }
            }

            XlsClose();

            // A row count of -1 stops the progress display instead of showing the completion
            // message.
            if (rekordy == -1)
            {
                ProgressStop();
            }
            else
                ShowM("Wczytywanie zakończone");


        }

    }
}
