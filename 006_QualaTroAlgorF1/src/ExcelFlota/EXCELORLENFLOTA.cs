/*
 * Imports spreadsheet rows into the positions of the current purchase document. A00 reads the
 * document id and stops when the document's bloka_dekr flag is true and d_ksieg is filled.
 * Otherwise it can delete existing positions, then loads each sheet row after the header into the
 * FLOTA table, keyed by three cells and sorted. A01 walks FLOTA by index, looks up the VAT rate
 * and the registration-number account data for each row, and inserts one position per row. The
 * fields DN, v, tab and Sub carry the document id, the current row and the lookup result between
 * these steps.
 */
using System;
using QualaTro.Algor;
using QualaTro.Algor.F1;
using System.Windows;

namespace QualaTro.Algor.F1.ExcelFlota
{
    public class EXCELORLENFLOTA : AlgorBase
    {

        public void A00()
        {
            DN = (object[])this.ReadFieldMaster("id");
            il = this.RecCount();
            /*  ODCZYTAM NAGŁÓWEK DOKUMENTU - FIRM*/

            SqlSetCommand(" SELECT bloka_dekr, d_ksieg FROM ks_faz WHERE id = :_id", 0);
            SqlAddParameterT<long>("_id", DN[0]);

            SqlOpenQuery(0);
            TBlok = (object[])this.ReadSelect(0);
            // a becomes 1 only when d_ksieg is filled and bloka_dekr is true, and then the import
            // stops before anything is deleted or read.
            a = !IsEmpty(TBlok[1]) && TBlok[0] == true ? 1 : 0;

            if(Convert.ToInt32(a) == 1)
            {
                this.ShowM("Faktura zadekretowana. Funkcja nieaktywna.", "Zakup");
                return;
            }


            if (il > 0)
            {
                // Deletion runs only on answer code 6; with any other answer the old positions
                // stay and the imported rows are added to them.
                kom = this.ShowM("Czy skasować istniejące pozycje w dokumencie?", "Zakupu", 4, 1);
                if((int)kom == 6)
                {
                    //kasuję spec-owe z tego dokumentu  
                    this.SqlSetCommand(" DELETE FROM ks_faz_poz WHERE id_ks_faz = :_id", 0);
                    this.SqlAddParameterT<long>("_id", DN[0]);
                    this.SqlOpenQuery(0);
                    this.GridRefresh("ZAR01SPEC");
                }
            }

            // v holds one sheet row with one slot per column, so column i lands at index i-1, and
            // A01 reads the same indexes back through tab.
            v = this.Tabl(new object[40]); //zestaw kolumn dla DTVoice
            Sub = this.Tabl(new object[2]);

            x = this.XlsOpen();

            if (x != 1)
            {
                this.ShowM("Import anulowany.", "Komunikat");
                return;
            }

            this.XlsSetNumberColumns("10,26,27");

            kolumny = this.XlsColumnCount();
            rekordy = this.XlsRowCount();
            // Clearing FLOTA first keeps rows from an earlier run from being inserted again.
            this.DTVRemove("FLOTA");

            // Starting at row 2 skips the header row.
            for (int row = 2; row <= rekordy; ++row)
            {
                for (int i = 1; i <= kolumny; ++i)
                {
                    dane = this.XlsRead(row, i);


                    this.v[i-1] = (object)dane;
                }
                // The key joins cells 3, 2 and 24, so text cells "ABC", "X1" and "7" give
                // "ABCX17", and DTVSort orders the table by it before A01 walks it by index.
                this.DTVAddTabl("FLOTA", v[2] + v[1] + v[23], "v");
            }

            this.DTVSort("FLOTA");
            this.XlsClose();

            A01();

        }






        public void A01()
        {
            this.ProgressStart();

            // Rows are read by 1-based index from 1 up to this count.
            this.w = this.DTVCount("FLOTA");

            if (this.w > 0)
            {
                int i = 1;
                while (i <= this.w)
                {
                    this.keyV = (object)DTVReadKeyV("FLOTA", i);

                    this.tab = this.DTVTabl("FLOTA", this.keyV);

                    //sprawdzam czy tabelka sl_vat zawiera takie id_vat
                    SqlSetCommand(" SELECT id FROM sl_vat WHERE nr_stvat = trim(:_id_vat) ", 0);
                    SqlAddParameter("_id_vat", tab[26]);
                    this.SqlOpenQuery(0);
                    dynamic[] vat = (object[])this.ReadSelect(0);

                    if (!this.IsSelect || IsEmpty(vat[0]))
                    {
                        opis = "Brak stawki VAT " + tab[26] + " Wczytanie nieskończone.";
                        this.ShowM(opis, "Zakup", 0, 2);
                        result = false;
                    }

                    // The lookup matches the trimmed registration number from tab[4]. kods joins
                    // kods with the registration number, and konto and konto_poz are the two
                    // account choices used in the insert.
                    this.s3 = "\tselect coalesce(kods,'')||coalesce(p4.nr_rejestracyjny,'') as kods,\r\n            \t\t\t\t       coalesce(p4.konto,'') as konto,\r\n                                   coalesce(p4.konto_poz,'') as konto_poz\r\n            \t\t\t\tfrom zallelor_slurz p4\r\n            \t\t\t\tleft join zallelor_slsprz p3 on p3.id=p4.id_zallelor_slsprz \r\n                            where p4.nr_rejestracyjny=trim(:_sub) \r\n                            ";

                    this.SqlSetCommand(s3);
                    this.SqlAddParameterT<string>("_sub", tab[4]);
                    this.SqlOpenQuery(0);
                    this.Sub = (object[])this.ReadSelect(0);
                    // With no match Sub is reset, so values from an earlier row are not reused.
                    if (!this.IsSelect) this.Sub = this.Tabl(new object[2]);

                    // Amounts are rounded to two places before they are summed: net 100.004 and
                    // VAT 23.456 give k_netto 100.00, k_vat 23.46 and kwota 123.46.
                    this.s2 = "	INSERT INTO ks_faz_poz ( id_ks_faz,        k_netto,          k_vat,   id_sl_vat, ksiegi, kwotaw,                         kwota,  opis, ilosc_2,   konto_wn, sub2)\r\n            \t\t\t\t\t\t       VALUES (       :_id, round(:_t28,2), round(:_t27,2), :_id_sl_vat,      0,      0, round(:_t28,2)+round(:_t27,2), :_t10,   :_t11, :_konto_wn, :_t4)";

                    this.SqlSetCommand(s2);
                    this.SqlAddParameter("_id", DN[0]);
                    this.SqlAddParameter("_id_sl_vat", vat[0]);
                    this.SqlAddParameter("_t28", tab[28]);
                    this.SqlAddParameter("_t27", tab[27]);
                    this.SqlAddParameter("_t10", tab[10]);
                    // When tab[25] is "20", ilosc_2 is stored as NULL and konto_wn takes konto_poz
                    // from Sub[2] instead of konto from Sub[1].
                    if (ToString(tab[25]) != "20") this.SqlAddParameter("_t11", tab[11]);
                    else this.SqlAddParameterT<long>("_t11", NULL);
                    if (IsEmpty(Sub[0])) this.SqlAddParameterT<long>("_t4", NULL);
                    else this.SqlAddParameterT<string>("_t4", Sub[0]);
                    if (IsEmpty(Sub[1])) this.SqlAddParameterT<long>("_konto_wn", NULL);
                    else
                    {
                        if (ToString(tab[25]) != "20") this.SqlAddParameterT<string>("_konto_wn", Sub[1]);
                        if (ToString(tab[25]) == "20") this.SqlAddParameterT<string>("_konto_wn", Sub[2]);
                    }

                    this.SqlOpenDml();
                    // Reset after every insert so the next row starts without this row's lookup.
                    this.Sub = this.Tabl(new object[2]);

                    i++;
                }
            }
            this.GridRefresh("ZAR01SPEC");

            this.ProgressStop();
        }


        public void A02()
        {
            // Only stops the progress indicator and does not insert or refresh anything.
            this.ProgressStop();
        }

    }
}
