/*
 * Imports client records from an Excel sheet into dane.lorrorix_kontr and attaches each client's
 * ledger turnover sums. A00 first loads per-client sums from ks_dekret into the in-memory table
 * "K". It then inserts one row per sheet row, looking up the sums by client number. Next it adds a
 * "Brak klienta !!!" row for each ledger client left over by the except all query in the "N" step.
 * Last, it calls dane.lorrorix_klienci(). The field v carries each sheet row's cells between the
 * read loop and the parameter binding.
 */
using System;

namespace QualaTro.Algor.F1.ExcelLorrorix
{
    public class DXTBKONTR : AlgorBase
    {
        public void A00()
        {
            // v is filled by column position, with column n stored at v[n-1], so column 20 ends up
            // in v[19], the client number used below.
            this.v = this.Tabl(new object[98]);
            this.x = this.ShowM("Czy skasować poprzednie wczytanie ?", "Import", 4, 1);
            // 4 asks Yes/No and 6 is the Windows Yes result; only Yes wipes dane.lorrorix_kontr,
            // otherwise new rows are added to the earlier import.
            if (this.x == 6)
            {
                this.SqlSetCommand("delete from dane.lorrorix_kontr", 0);
                this.SqlOpenDml();
            }
            this.TKr = this.Tabl();
            this.TUs = this.Tabl();
            this.TWoj = this.Tabl();
            this.TUr = this.Tabl();
            this.braki = "";
            this.bledy = "";
            this.si = "";
            this.XlsOpen(0);
            this.XlsSetDateColumns("17");
            this.kolumny = this.XlsColumnCount();
            this.rekordy = this.XlsRowCount();
            // The import is cancelled only when both counts come back as -1.
            if (this.kolumny == -1 && this.rekordy == -1)
            {
                this.ShowM("Plik nie został otworzony, import został anulowany!", "Import", 0);
                return;
            }
            this.DTVRemove("K");
            // nr_kontr is the last five characters of konto, so '204-00123' gives '00123'. wnT
            // adds opera 1 amounts and subtracts opera 3 amounts for document types starting with
            // T or containing PKB or DMA. maT does the same with opera 2 and opera 4, and maB
            // applies opera 2 and 4 to types starting with B. Only accounts starting with 204 or
            // 205 in the fixed year are included.
            this.s5 = "\r\n                     select substring(konto from '.....$') as nr_kontr,\r\n                            sum(case when opera=1 and (sd.sd~'^T' or sd.sd~'PKB' or sd.sd~'DMA') then kwota when opera=3 and (sd.sd~'^T' or sd.sd~'PKB' or sd.sd~'DMA') then -kwota else 0 end) as wnT,\r\n                            sum(case when opera=2 and (sd.sd~'^T' or sd.sd~'PKB' or sd.sd~'DMA') then kwota when opera=4 and (sd.sd~'^T' or sd.sd~'PKB' or sd.sd~'DMA') then -kwota else 0 end) as maT,\r\n                            sum(case when opera=2 and sd.sd~'^B' then kwota when opera=4 and sd.sd~'^B' then -kwota else 0 end) as maB\r\n                     from ks_dekret d\r\n                     left join sl_sd sd on sd.id=d.id_sl_sd\r\n                     where sd.sd ~ any(array['TRM','TRO','TRE','TRU','PKB','^BP','DMA']) and  konto~any(array['^204','^205']) and d.rok=2010\r\n                     group by substring(konto from '.....$')\r\n                   ";
            this.SqlSetCommand(this.s5);
            this.SqlOpenQuery(5, (string)null);
            this.DTVSqlLoad(5, "K", -1, 0);
            this.TK = this.DTVTabl("K", "nr_kontr");
            this.gl = 1;
            this.lp = 1;
            // Row 1 is skipped, and data rows start at row 2.
            for (int row = 2; row <= this.rekordy; row++)
            {
                this.ProgressStart();
                for (int col = 1; col <= this.kolumny; col++)
                {
                    this.dane = this.XlsRead(row, col);
                    this.v[col - 1] = this.dane;
                }
                // The messages are cleared for each row so that text from one row does not carry
                // over to the next.
                this.braki = "";
                this.bledy = "";
                // The id is drawn from the sequence before the group check, so skipped rows also
                // use up a sequence value.
                this.SqlSetCommand(" SELECT nextval('dane.lorrorix_kontr_id_seq') ", 0);
                this.SqlOpenQuery(0, (string)null);
                this.TKontrId = (object[])this.ReadSelect(0);
                // The group is compared in upper case, with and without the Polish letter, and
                // exchange clients get no row.
                if (this.Upper(this.v[24]) != "GIEŁDA" && this.Upper(this.v[24]) != "GIELDA")
                {
                    // The default has three strings and then three zero decimals in positions 3 to
                    // 5. The lookup key pads the client number to five digits, so "123" becomes
                    // "00123", matching nr_kontr from the ledger query.
                    this.TK = this.Tabl("", "", "", Decimal.Zero, Decimal.Zero, Decimal.Zero);
                    this.TK = this.DTVTabl("K", this.PadLeft(this.v[19], 5, "0"));
                    // In PostgreSQL, substring(x,0,n) keeps at most n-1 characters, so names are
                    // limited to 29. nip has its dashes removed and falls back to the padded login
                    // when it is null. Spaces are stripped from the bank account.
                    this.si = "\r\n                        INSERT INTO dane.lorrorix_kontr (id, id_obcy, nr_kontr, nip, imie, nazwisko, miejsce, ulica, nr_domu, nr_lokalu, kod,\r\n            \t\t\t\tnr_tel, pesel, email, d_urodzenia, us_skarb, rach_bank,  wojewodztwo,\r\n            \t\t\t\tpowiat, gmina, status_prawny, kraj, mt_login, rodz_dok, nr_dok, gr_klient, wnt,mat,mab,\r\n            \t\t\t\tadres_k, kod_k, poczta_k )\r\n                        VALUES\r\n                        (:_id, null, lpad(:_nr_kontr,5,'0'), substring(coalesce(replace(:_nip,'-',''),lpad(:_login,5,'0')),0,15),\r\n            \t\t substring(:_imie,0,30), substring(:_nazwisko,0,30), substring(:_miejsce,0,60), substring(:_ulica,0,60),\r\n                        substring(:_nr_domu,0,10), substring(:_nr_lokalu,0,10), substring(trim(:_kod),0,10),\r\n            \t\t substring(:_nr_tel,0,30), :_pesel, substring(:_email,0,50), :_d_ur,\r\n            \t\t substring(:_us,0,100), substring(replace(:_rach_bank,' ',''),0,100), substring(:_wojewodztwo,0,100),\r\n            \t\t substring(:_powiat,0,150), substring(:_gmina,0,100), substring(:_status_prawny,0,30),\r\n            \t\t substring(:_kraj,0,100), lpad(:_login,5,'0'), :_rodz_dok, :_nr_dok, :_gr_klient, :wnt,:mat,:mab,\r\n            \t\t substring(:_adres_k,0,100), substring(:_kod_k,0,20), substring(:_poczta_k,0,100) )\r\n                     ";
                    this.SqlSetCommand(this.si);
                    this.SqlAddParameter("_id", this.TKontrId[0]);
                    this.SqlAddParameterT<string>("_nr_kontr", this.v[19]);
                    this.SqlAddParameterT<string>("_nip", this.v[53]);
                    this.SqlAddParameterT<string>("_imie", this.v[1]);
                    this.SqlAddParameterT<string>("_nazwisko", this.v[2]);
                    this.SqlAddParameterT<string>("_miejsce", this.v[10]);
                    this.SqlAddParameterT<string>("_ulica", this.v[7]);
                    this.SqlAddParameterT<string>("_nr_domu", this.v[8]);
                    this.SqlAddParameterT<string>("_nr_lokalu", this.v[9]);
                    this.SqlAddParameterT<string>("_kod", this.v[12]);
                    this.SqlAddParameterT<string>("_nr_tel", this.v[5]);
                    this.SqlAddParameterT<string>("_pesel", this.v[63]);
                    this.SqlAddParameterT<string>("_email", this.v[3]);
                    this.SqlAddParameterT<DateTime>("_d_ur", this.v[17]);
                    this.SqlAddParameterT<string>("_us", this.v[64]);
                    this.SqlAddParameterT<string>("_rach_bank", this.v[70]);
                    this.SqlAddParameterT<string>("_wojewodztwo", this.v[13]);
                    this.SqlAddParameterT<string>("_powiat", this.v[14]);
                    this.SqlAddParameterT<string>("_gmina", this.v[15]);
                    this.SqlAddParameterT<string>("_status_prawny", this.v[22]);
                    this.SqlAddParameterT<string>("_kraj", this.v[11]);
                    this.SqlAddParameterT<string>("_login", this.v[19]);
                    this.SqlAddParameterT<string>("_rodz_dok", this.v[57]);
                    this.SqlAddParameterT<string>("_nr_dok", this.v[58]);
                    this.SqlAddParameterT<string>("_gr_klient", this.v[24]);
                    // Positions 3 to 5 of TK, the decimal slots, supply the three turnover sums.
                    this.SqlAddParameter("wnt", this.TK[3]);
                    this.SqlAddParameter("mat", this.TK[4]);
                    this.SqlAddParameter("mab", this.TK[5]);
                    this.SqlAddParameterT<string>("_adres_k", this.v[44]);
                    this.SqlAddParameterT<string>("_kod_k", this.v[46]);
                    this.SqlAddParameterT<string>("_poczta_k", this.v[45]);
                    this.SqlOpenDml();
                }
            }
            this.ProgressStop();
            this.XlsClose();
            this.DTVRemove("N");
            // except all subtracts the logins of imported rows with any nonzero sum from the
            // ledger client numbers. If the ledger has 00123 and 00456 and the import has 00123
            // with wnt 50, only 00456 remains. Such clients have turnover in the ledger but no
            // matching imported row with nonzero sums.
            this.s6 = "\r\n                     select substring(konto from '.....$') as nr_kontr\r\n                     from ks_dekret d\r\n                     left join sl_sd sd on sd.id=d.id_sl_sd\r\n                     where sd.sd ~ any(array['TRM','TRO','TRE','TRU','PKB','^BP','DMA']) and  konto~any(array['^204','^205']) and d.rok=2010\r\n                     group by substring(konto from '.....$')\r\n            \r\n                     except all\r\n            \r\n                     select lpad(mt_login,5,'0')\r\n                     from dane.lorrorix_kontr\r\n                     where wnt<>0 or mat<>0 or mab<>0\r\n                   ";
            this.SqlSetCommand(this.s6);
            this.SqlOpenQuery(6, (string)null);
            this.DTVSqlLoad(6, "N", -1, 0);
            // These rows carry only the login, the missing marker and the sums, and their id is
            // taken from the sequence inside the statement.
            this.si = "INSERT INTO dane.lorrorix_kontr (id,  mt_login, braki, wnt,mat,mab) VALUES (nextval('dane.lorrorix_kontr_id_seq') , :_login, :_braki, :wnt, :mat, :mab ) ";
            this.braki = "Brak klienta !!!";
            this.r = this.DTVCount("N");
            // The "N" rows are read by a 1-based index from 1 to DTVCount.
            for (int i = 1; i <= this.r; i++)
            {
                this.nr_kontr = this.DTVReadKeyV("N", i);
                // The sums are reset to zero before the lookup, in the same way as in the main
                // loop.
                this.TK = this.Tabl("", "", "", Decimal.Zero, Decimal.Zero, Decimal.Zero);
                this.TK = this.DTVTabl("K", this.nr_kontr);
                this.braki = "Brak klienta !!!";
                this.SqlSetCommand(this.si);
                this.SqlAddParameterT<string>("_login", this.nr_kontr);
                this.SqlAddParameterT<string>("_braki", this.braki);
                this.SqlAddParameter("wnt", this.TK[3]);
                this.SqlAddParameter("mat", this.TK[4]);
                this.SqlAddParameter("mab", this.TK[5]);
                this.SqlOpenDml();
            }
            // The function runs only after both insert passes, so it sees imported clients and
            // missing-client rows together.
            this.SqlSetCommand("select dane.lorrorix_klienci()", 0);
            this.SqlOpenDml();
            this.ShowM("Import zakończony.", "Księgowość", 0);
        }
    }
}
