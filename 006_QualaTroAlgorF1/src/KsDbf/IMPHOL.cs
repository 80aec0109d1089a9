/*
 * Imports one day's hotel transaction and contractor text files into the database. A00 asks for a
 * date, defaulting to the database's current date, and builds four file names from the import path
 * stored for IMPHOL. Each file that exists is loaded into its own staging table, and a flag
 * records whether it was found. Found transaction tables are merged into hotel_amadeus in G, P, S
 * order, contractors are copied to hotel_amadeus_kontr, and the server function
 * modulf1.hotel_import_swing runs before the grids are refreshed.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.KsDbf
{
    public partial class IMPHOL : AlgorBase
    {
        public void A00()
        {
            // The last argument of each CsvToPg call names which of these lists applies; T1 is
            // used only for the contractor file.
            T = Tabl(new object[] { "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C" });
            T1 = Tabl(new object[] { "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C" });

            SqlSetCommand(" SELECT path FROM ks_excel_imp WHERE algorytm='IMPHOL' ");
            SqlOpenQuery();
            // PATH[0] is joined directly to each file name, so the stored path must already end
            // with a separator.
            PATH = ReadSelect();

            SqlSetCommand(" SELECT now()::date ");
            SqlOpenQuery();
            TNow = ReadSelect();

            data = TNow[0];
            data = MyInputBox("DateTimePicker", "Wprowadź datę transakcji", ToString(data), "");

            // Cancelling or leaving the date empty exits before any file is read or any table is
            // changed.
            if (data == "Cancel" || IsEmpty(data))
            {
                return;
            }

            ProgressStart();

            // The fixed substring positions assume a YYYY-MM-DD value, which gives
            // S_YYYY_MM_DD.txt.
            sciezka1 = PATH[0] + "S_" + Substring(data, 0, 4) + "_" + Substring(data, 5, 2) + "_" + Substring(data, 8, 2) + ".txt";
            if (ExistsFile(sciezka1))
            {
                s = true;
                CsvToPg(sciezka1, ";", "my_tabela_s", "yyyy-MM-dd", 1, false, "T");
            }
            else
            {
                s = false;
                // A missing file only shows a warning, and its false flag skips its merge below.
                ShowM("Nie znaleziono pliku transakcji S_" + Substring(data, 0, 4) + "_" + Substring(data, 5, 2) + "_" + Substring(data, 8, 2) + ".txt", "Komunikat", 0, 2);
            }

            // The G and PW names use two underscores after the prefix, unlike S.
            sciezka2 = PATH[0] + "G__" + Substring(data, 0, 4) + "_" + Substring(data, 5, 2) + "_" + Substring(data, 8, 2) + ".txt";
            if (ExistsFile(sciezka2))
            {
                g = true;
                CsvToPg(sciezka2, ";", "my_tabela_g", "yyyy-MM-dd", 1, false, "T");
            }
            else
            {
                g = false;
                ShowM("Nie znaleziono pliku transakcji G__" + Substring(data, 0, 4) + "_" + Substring(data, 5, 2) + "_" + Substring(data, 8, 2) + ".txt", "Komunikat", 0, 2);
            }

            dynamic sciezkaPw = PATH[0] + "PW__" + Substring(data, 0, 4) + "_" + Substring(data, 5, 2) + "_" + Substring(data, 8, 2) + ".txt";
            if (ExistsFile(sciezkaPw))
            {
                p = true;
                CsvToPg(sciezkaPw, ";", "my_tabela_pw", "yyyy-MM-dd", 1, false, "T");
            }
            else
            {
                p = false;
                ShowM("Nie znaleziono pliku transakcji PW__" + Substring(data, 0, 4) + "_" + Substring(data, 5, 2) + "_" + Substring(data, 8, 2) + ".txt", "Komunikat", 0, 2);
            }

            dynamic sciezkaKontr = PATH[0] + "e_kontr_" + Substring(data, 0, 4) + "_" + Substring(data, 5, 2) + "_" + Substring(data, 8, 2) + ".txt";
            if (ExistsFile(sciezkaKontr))
            {
                k = true;
                CsvToPg(sciezkaKontr, ";", "my_tabela_kontr", "yyyy-MM-dd", 1, false, "T1");
                GridRefreshMyForm("KF14KONTR");
            }
            else
            {
                k = false;
                ShowM("Nie znaleziono pliku kontrahentów e_kontr_" + Substring(data, 0, 4) + "_" + Substring(data, 5, 2) + "_" + Substring(data, 8, 2) + ".txt", "Komunikat", 0, 2);
            }

            // hotel_amadeus is emptied on every run, even when no file was found, so it holds only
            // this import's rows.
            SqlSetCommand(" DELETE FROM hotel_amadeus ");
            SqlOpenDml();

            if ((bool)g)
            {
                SqlSetCommand(" INSERT INTO hotel_amadeus select * FROM my_tabela_g ");
                SqlOpenDml();
                // This sets klucz on every row, which is sound only because G rows are inserted
                // first into the emptied table.
                SqlSetCommand(" Update hotel_amadeus set klucz = 'G' ");
                SqlOpenDml();
            }

            if ((bool)p)
            {
                SqlSetCommand(" INSERT INTO hotel_amadeus select * FROM my_tabela_pw ");
                SqlOpenDml();
                // Only newly inserted rows still have a null klucz. If the largest G id is 10, a P
                // row with id 1 becomes 12.
                SqlSetCommand(" Update hotel_amadeus set klucz = 'P', id = id+(select coalesce(max(id),0)+1 from hotel_amadeus where klucz='G') where klucz is null ");
                SqlOpenDml();
            }

            if ((bool)s)
            {
                SqlSetCommand(" INSERT INTO hotel_amadeus select * FROM my_tabela_s ");
                SqlOpenDml();
                // The S rows are shifted past the largest G or P id, so with no P rows they still
                // follow the G rows; with neither, the shift is 1.
                SqlSetCommand(" Update hotel_amadeus set klucz = 'S', id = id+(select coalesce(max(id),0)+1 from hotel_amadeus where klucz in ('G','P')) where klucz is null ");
                SqlOpenDml();
            }

            // The contractor table is also cleared on every run, so without the file it stays
            // empty.
            SqlSetCommand(" DELETE FROM hotel_amadeus_kontr ");
            SqlOpenDml();

            if ((bool)k)
            {
                SqlSetCommand(" INSERT INTO hotel_amadeus_kontr select * FROM my_tabela_kontr ");
                SqlOpenDml();
            }

            // The function runs even when no input file was found.
            SqlSetCommand(" SELECT modulf1.hotel_import_swing() ");
            SqlOpenDml();

            ProgressStop();
            GridRefresh("KR01TEMP");
            GridRefresh("KF14DANE");
            GridRefresh("KF14KONTR");
            ShowM("Import zakończony. \n Po zakończonym imporcie proszę odświeżyć dane.", "Ksiegowość", 0, 0);
        }
    }
}
