/*
 * Imports rows from a chosen Excel sheet into the staging table produkcja.wiazki_excel, then runs
 * the database function of the same name. A00 asks for confirmation, opens the workbook and stores
 * its file name in the inherited nazwa_pliku field. A01 reads that field to pick the column count
 * and INSERT prefix, so it must be set before A01 runs. A01 sends one parameterised INSERT per
 * non-empty row and closes the workbook on each of its exit paths.
 */
using System.Data.SqlTypes;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.ExcelWiazki
{
    public class BPRO11AEXCEL : AlgorBase
    {
        public void A00()
        {
            k = ShowM("Czy zaimportować dane z excela do tabel ?", "Wiązki", 1);
            // Continues only when the dialog returns 1. Any other answer ends without a message.
            if (k == 1)
            {
                x = XlsOpen();
                if (x != 1)
                {
                    ShowM("Brak wybranego pliku do importu.", "Komunikat", 0, 2);
                    return;
                }
                var path = DirectoryName;
                nazwa_pliku = FileName;
                // A01 returns nothing, so the SQL function below still runs even when A01 rejects
                // the file name or the user cancels.
                A01();

                SqlSetCommand("SELECT produkcja.wiazki_excel()");
                SqlOpenQuery();
                KOM = ReadSelect();
                // A non-empty first value from the function is treated as a message. Both grids
                // are reloaded and the text is shown before the completion notice.
                if (KOM[0] != "")
                {
                    GridRefresh("PRO11K");
                    GridRefresh("PRO11F");
                    ShowM(KOM[0], "Komunikat", 0, 2);
                }
                ShowM("Import zakończony", "Wiązki", 0, 0);
            }

            return;
        }

        public void A01()
        {

            rekordy = XlsRowCount();

            // Each branch fixes the tag written into plik and the number of sheet columns bound
            // after the three server-side values.
            if (nazwa_pliku == "klient.xls")
            {
                kolumny = 11;
                s0 = @"
                       INSERT INTO produkcja.wiazki_excel ( data_import, osoba, plik, nr_klient, klient, nr_producent, nr_inne, producent, komponent, ilosc_pol, kolor, nazwa_projektu, opis, sciezka_klient)
             		   VALUES (now(), current_user, 'klient'
                		";
            }
            else if (nazwa_pliku == "projekt.xls")
            {
                kolumny = 7;
                s0 = @"
                        INSERT INTO produkcja.wiazki_excel ( data_import, osoba, plik, p_projekt, p_wersja, nr_klient, p_komentarz, sciezka_klient, sciezka_projekt, nazwa_projektu)
              		    VALUES (now(), current_user, 'projekt'
                		 ";
            }
            else if  (nazwa_pliku == "koszyk.xls")
            {
                kolumny = 3;
                s0 = @"
                        INSERT INTO produkcja.wiazki_excel ( data_import, osoba, plik, nr_klient, k_koszyk, nazwa_projektu)
              		    VALUES (now(), current_user, 'koszyk'
                	 ";
            }
            else if (nazwa_pliku == "wzorzec.xls")
            {
                kolumny = 4;
                s0 = @"
                        INSERT INTO produkcja.wiazki_excel ( data_import, osoba, plik, nr_klient, w_komentarz, w_data, nazwa_projektu)
            	  	    VALUES (now(), current_user, 'wzorzec'
            	     ";
            }
            else if (nazwa_pliku == "rysunki.xls")
            {
                kolumny = 4;
                s0 = @"
                        INSERT INTO produkcja.wiazki_excel ( data_import, osoba, plik, r_nazwa_pliku, sciezka_klient, nr_klient, nazwa_projektu)
            	  	    VALUES (now(), current_user, 'rysunki'
            	     ";
            }
            else
            {
                Show("Wczytanie wybranego pliku nie jest oprogramowane");
                XlsClose();
                return;
            }

            // For koszyk.xls, kolumny is 3, which appends ",:a1,:a2,:a3"; s2 then closes the list
            // with ")".
            for (int i = 1; i <= kolumny; i++)
            {
                s0 = s0 + @",:a" + i;
            }
            
            s2 = s0 + ")";

            // Above 2000 rows the user may enter a smaller count. Cancel or an empty entry closes
            // the workbook and stops.
            if (rekordy > 2000)
            {
                rekordy = MyInputBox("Currency", "Podaj przypuszczalną ilość do przejęcia", ToString(rekordy), "");
                if (ToString(rekordy) == "Cancel" || IsEmpty(rekordy))
                {
                   XlsClose();
                   return;
                }
                rekordy = ToInt(rekordy);
            }

            // Row 1 is skipped. Rows whose first cell is empty are skipped, but later rows are
            // still read.
            for (int i = 2; i <= rekordy; i++)
            {
                if (!IsEmpty(XlsRead(i, 1)))
                {
                    SqlSetCommand(s2);
                    for (int c0 = 1; c0 <= kolumny; c0++)
                    {
                        a = XlsRead(i, c0);
                        x = "a" + c0;
                        // Each cell is bound as a string named a1..aN, matching the placeholders
                        // built above.
                        SqlAddParameterT<string>(x, a);
                    }
                    SqlOpenDml();
                }
            }
            XlsClose();


        }

    }





}
