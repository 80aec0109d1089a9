/*
 * Imports six spreadsheets into six database tables and then runs one database function for a
 * period. Before anything is read, RMArchiw("F1", rk, mk) is checked, and the whole import is
 * abandoned if it returns true. For each sheet, the user picks a file, the matching table is
 * emptied, and every row is read into v. A row is inserted only when its first cell passes a SQL
 * check for starting with '5'. After all six sheets, place.przepisz_zlecenia_opgk is called with
 * rokKal and mcKal.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.ExcelOpg
{
    public class BPF02 : AlgorBase
    {
        public void A00()
        {
            // Holds one row's cells, with column p stored at index p-1. Up to 38 columns fit, but
            // only the first fourteen are bound to the insert.
            v = Tabl(new object[38]);

            // The archive check uses rok and mc, not the rokKal and mcKal passed to the final
            // database call.
            rk = rok;
            mk = mc;
            TN = RMArchiw("F1", rk, mk);
            if (TN)
            {
                ShowM("Miesiąc archiwalny w ksiegowosci! Nie można importować danych.", "Komunikat.", 0, 2);
                return;
            }

            // T and T1 are parallel by index. For example, i = 0 prompts for "TG.F" and reloads
            // dane.zeszyttgf, and the loop bound of 5 covers all six pairs.
            T = Tabl("TG.F","TG.U","TK.U","TR.U","TR.F","TI.U");
            T1 = Tabl("dane.zeszyttgf","dane.zeszyttgu","dane.zeszyttku","dane.zeszyttru","dane.zeszyttrf","dane.zeszyttiu");

            for (int i = 0; i <= 5; i++)
            {
                ShowM("Proszę wzkazać plik z arkuszem " + T[i], "Komunikat", 0, 0);
            
                XlsOpen();

                // The table is emptied before any rows are read, so it ends up empty even when no
                // row in the sheet qualifies.
                _sel = "DELETE FROM " + T1[i];
                SqlSetCommand(_sel);
            
                SqlOpenDml();

                // Both counts come from the workbook just opened and stay fixed for this sheet.
                // Every row, from row 1, is read across the same number of columns.
                kolumny = XlsColumnCount();
                rekordy = XlsRowCount();
            
                s2 = "";
                // The template names fourteen columns _n1.._n14 with parameters :_vn1..:_vn14. The
                // <tabela> placeholder is swapped for this sheet's table on the next line.
                s2 = "\tINSERT INTO <tabela> ( _n1 ,_n2   ,_n3  ,_n4 ,_n5  ,_n6   ,_n7  ,_n8  ,_n9  ,_n10  ,_n11 ,_n12  ,_n13   ,_n14  )\r\n               \t\t\t\t         VALUES (:_vn1,:_vn2,:_vn3,:_vn4,:_vn5,:_vn6,:_vn7,:_vn8,:_vn9,:_vn10,:_vn11,:_vn12,:_vn13,:_vn14)";

                s2 = Replace(s2, "<tabela>", T1[i]);
            
                for (int j = 1; j <= rekordy; j++)
                {
                    // This is called once for every row read, while ProgressStop is called only
                    // once, after all six sheets.
                    ProgressStart();
                    for (int p = 1; p <= kolumny; p++)
                    {
                        dane = XlsRead(j, p);
                        v[(p - 1)] = dane;
                    }

                    // A row whose first cell is empty is skipped without any query.
                    if (!IsEmpty(v[0]))
                    {
                        // The prefix test runs in the database with the cell as parameter _vn0.
                        // For example, "501" gives true and "401" gives false.
                        SqlSetCommand(" SELECT CASE WHEN :_vn0 LIKE '5%' THEN true ELSE false END "); 
                        SqlAddParameter("_vn0", v[0]);

                        SqlOpenQuery();
                        // Only the first value read back, KONTO[0], decides whether the row is
                        // inserted.
                        KONTO = ReadSelect(0);

                        if (KONTO[0] == true)
                        {
                            // The check command is replaced by the insert before the fourteen
                            // parameters are bound.
                            SqlSetCommand(s2);

                            if (IsEmpty(v[0]))
                            {
                                SqlAddParameterT<long>("_vn1", NULL);
                            }
                            else
                            {
                                SqlAddParameterT<string>("_vn1", v[0]);
                            }

                            // Each cell v[k] binds to _vn(k+1), and so to column _n(k+1). An empty
                            // cell is bound as a null typed long, and any other cell as a string.
                            if (IsEmpty(v[1]))
                            {
                                SqlAddParameterT<long>("_vn2", NULL);
                            }
                            else
                            {
                                SqlAddParameterT<string>("_vn2", v[1]);
                            }

                            if (IsEmpty(v[2]))
                            {
                                SqlAddParameterT<long>("_vn3", NULL);
                            }
                            else
                            {
                                SqlAddParameterT<string>("_vn3", v[2]);
                            }

                            if (IsEmpty(v[3]))
                            {
                                SqlAddParameterT<long>("_vn4", NULL);
                            }
                            else
                            {
                                SqlAddParameterT<string>("_vn4", v[3]);
                            }

                            if (IsEmpty(v[4]))
                            {
                                SqlAddParameterT<long>("_vn5", NULL);
                            }
                            else
                            {
                                SqlAddParameterT<string>("_vn5", v[4]);
                            }

                            if (IsEmpty(v[5]))
                            {
                                SqlAddParameterT<long>("_vn6", NULL);
                            }
                            else
                            {
                                SqlAddParameterT<string>("_vn6", v[5]);
                            }

                            if (IsEmpty(v[6]))
                            {
                                SqlAddParameterT<long>("_vn7", NULL);
                            }
                            else
                            {
                                SqlAddParameterT<string>("_vn7", v[6]);
                            }

                            if (IsEmpty(v[7]))
                            {
                                SqlAddParameterT<long>("_vn8", NULL);
                            }
                            else
                            {
                                SqlAddParameterT<string>("_vn8", v[7]);
                            }

                            if (IsEmpty(v[8]))
                            {
                                SqlAddParameterT<long>("_vn9", NULL);
                            }
                            else
                            {
                                SqlAddParameterT<string>("_vn9", v[8]);
                            }

                            if (IsEmpty(v[9]))
                            {
                                SqlAddParameterT<long>("_vn10", NULL);
                            }
                            else
                            {
                                SqlAddParameterT<string>("_vn10", v[9]);
                            }

                            if (IsEmpty(v[10]))
                            {
                                SqlAddParameterT<long>("_vn11", NULL);
                            }
                            else
                            {
                                SqlAddParameterT<string>("_vn11", v[10]);
                            }

                            if (IsEmpty(v[11]))
                            {
                                SqlAddParameterT<long>("_vn12", NULL);
                            }
                            else
                            {
                                SqlAddParameterT<string>("_vn12", v[11]);
                            }

                            if (IsEmpty(v[12]))
                            {
                                SqlAddParameterT<long>("_vn13", NULL);
                            }
                            else
                            {
                                SqlAddParameterT<string>("_vn13", v[12]);
                            }

                            if (IsEmpty(v[13]))
                            {
                                SqlAddParameterT<long>("_vn14", NULL);
                            }
                            else
                            {
                                SqlAddParameterT<string>("_vn14", v[13]);
                            }

                            // This runs one insert per qualifying row.
                            SqlOpenDml();
                        }
                    }
                }

                // The workbook is closed before the next sheet's prompt opens another file.
                XlsClose();
            }
        
            ProgressStop();
        
            // This runs once, only after all six tables have been reloaded, and is skipped
            // entirely when the archive check returned early.
            SqlSetCommand(" SELECT place.przepisz_zlecenia_opgk(:_rok::int2,:_mc::int2); ");
        
            // The values are passed as short to match the ::int2 casts in the command.
            SqlAddParameter<short>("_rok", rokKal);
            SqlAddParameter<short>("_mc", mcKal);
            SqlOpenDml();

            ShowM("Wczytywanie zakończone", "Komunikat");
        }
    }
}
