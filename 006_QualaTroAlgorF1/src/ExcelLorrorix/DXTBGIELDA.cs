/*
 * Imports the rows of an Excel sheet into the table dane.lorrorix_gielda. A00 first offers to
 * empty the table, then opens the workbook and reads each data row into the shared array v. For
 * each row it takes a new id from the table's sequence and inserts one record built from chosen
 * cells. Every database step follows the same order: SqlSetCommand sets the text, parameters are
 * added, then SqlOpenDml or SqlOpenQuery runs it. After the last row the workbook is closed and
 * the database function dane.lorrorix_gielda() is called.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.ExcelLorrorix
{
    public class DXTBGIELDA : AlgorBase
    {
        public void A00()
        {
            // v holds one row's cells, with the cell from sheet column k stored at v[k-1]. The
            // same 98 slots are overwritten for every row.
            v = Tabl(new object[98]);
            x = ShowM("Czy skasować poprzednie wczytanie ?", "Import", 4, 1);
            // The delete runs only when ShowM returns 6. Any other answer keeps the existing rows,
            // and the imported rows are added after them.
            if (x == 6)
            {
                SqlSetCommand("delete from dane.lorrorix_gielda", 0);
                SqlOpenDml();
            }

            TKr = Tabl();
            TUs = Tabl();
            TWoj = Tabl();
            TUr = Tabl();

            braki = "";
            bledy = "";

            XlsOpen();
            XlsSetDateColumns("17");

            kolumny = XlsColumnCount();
            rekordy = XlsRowCount();

            // Both counts being -1 means the workbook could not be opened, so the user is told and
            // nothing is inserted.
            if (kolumny == -1 && rekordy == -1)
            {
                ShowM("Plik nie został otworzony, import został anulowany!", "Import");
                return;
            }
            else
            {

                gl = 1;
                lp = 1;
                // Row 1 is skipped as the header, so data rows run from 2 through rekordy
                // inclusive.
                for (var wiersz = 2; wiersz <= rekordy; wiersz++)
                {
                    ProgressStart();
                    for (var kolumna = 1; kolumna <= kolumny; kolumna++)
                    {
                        dane = XlsRead(wiersz, kolumna);
                        v[kolumna - 1] = dane;
                    }

                    if (true)
                    {
                        braki = "";
                        bledy = "";

                        // The id comes from the table's sequence before each insert, so ids keep
                        // counting on from earlier imports even when the table was emptied.
                        SqlSetCommand(" SELECT nextval('dane.lorrorix_gielda_id_seq') ", 0);
                        SqlOpenQuery(0);
                        TKontrId = (object[])ReadSelect(0);

                        // substring cuts text fields to length, and lpad left-pads to five
                        // characters with zeros, so "42" becomes "00042". NIP has its dashes
                        // removed and, when it is null, falls back to the padded login.
                        si = @"
                        INSERT INTO dane.lorrorix_gielda (id, sidoma, nr_kontr, nip, imie, nazwisko, miejsce, ulica, nr_domu, nr_lokalu, kod,
            				nr_tel, pesel, email, d_urodzenia, us_skarb, rach_bank,  wojewodztwo,
            				powiat, gmina, status_prawny, kraj, mt_login, rodz_dok, nr_dok, gr_klient,
            				adres_k, kod_k, poczta_k )
                        VALUES
                        (:_id, :_sidoma,  lpad(:_nr_kontr,5,'0'), substring(coalesce(replace(:_nip,'-',''),lpad(:_login,5,'0')),0,15),
            		 substring(:_imie,0,30), substring(:_nazwisko,0,30), substring(:_miejsce,0,60), substring(:_ulica,0,60),
                        substring(:_nr_domu,0,10), substring(:_nr_lokalu,0,10), substring(trim(:_kod),0,10),
            		 substring(:_nr_tel,0,30), :_pesel, substring(:_email,0,50), :_d_ur,
            		 substring(:_us,0,100), substring(replace(:_rach_bank,' ',''),0,100), substring(:_wojewodztwo,0,100),
            		 substring(:_powiat,0,150), substring(:_gmina,0,100), substring(:_status_prawny,0,30),
            		 substring(:_kraj,0,100), lpad(:_login,5,'0'), :_rodz_dok, :_nr_dok, :_gr_klient,
            		 substring(:_adres_k,0,100), substring(:_kod_k,0,20), substring(:_poczta_k,0,100) )
                     ";

                        SqlSetCommand(si);

                        SqlAddParameter("_id", TKontrId[0]);

                        // Indexes are zero-based, so v[32] is sheet column 33. The same cell
                        // v[19], from column 20, feeds both _nr_kontr and _login.
                        SqlAddParameter("_sidoma", v[32]);
                        SqlAddParameterT<string>("_nr_kontr", v[19]);
                        SqlAddParameterT<string>("_nip", v[53]);
                        SqlAddParameterT<string>("_imie", v[1]);
                        SqlAddParameterT<string>("_nazwisko", v[2]);
                        SqlAddParameterT<string>("_miejsce", v[10]);
                        SqlAddParameterT<string>("_ulica", v[7]);
                        SqlAddParameterT<string>("_nr_domu", v[8]);
                        SqlAddParameterT<string>("_nr_lokalu", v[9]);
                        SqlAddParameterT<string>("_kod", v[12]);
                        SqlAddParameterT<string>("_nr_tel", v[5]);
                        SqlAddParameterT<string>("_pesel", v[63]);
                        SqlAddParameterT<string>("_email", v[3]);
                        // The birth date is passed as a DateTime parameter, unlike the text fields
                        // around it.
                        SqlAddParameterT<DateTime>("_d_ur", v[17]);
                        SqlAddParameterT<string>("_us", v[64]);
                        SqlAddParameterT<string>("_rach_bank", v[70]);
                        SqlAddParameterT<string>("_wojewodztwo", v[13]);
                        SqlAddParameterT<string>("_powiat", v[14]);
                        SqlAddParameterT<string>("_gmina", v[15]);
                        SqlAddParameterT<string>("_status_prawny", v[22]);
                        SqlAddParameterT<string>("_kraj", v[11]);
                        SqlAddParameterT<string>("_login", v[19]);
                        SqlAddParameterT<string>("_rodz_dok", v[57]);
                        SqlAddParameterT<string>("_nr_dok", v[58]);
                        SqlAddParameterT<string>("_gr_klient", v[24]);
                        SqlAddParameterT<string>("_adres_k", v[44]);
                        SqlAddParameterT<string>("_kod_k", v[46]);
                        SqlAddParameterT<string>("_poczta_k", v[45]);
                        // Each row is inserted by its own statement as soon as it has been read.
                        SqlOpenDml();
                    }
                }
            }

            ProgressStop();

            XlsClose();

            // This runs once, after every row has been inserted, so the function sees the whole
            // import.
            SqlSetCommand("select dane.lorrorix_gielda()", 0);
            SqlOpenDml();

            ShowM("Import zakończony.", "Księgowość");

        }

    }
}
