/*
 * Imports contractor records from an opened spreadsheet into the kontr table and its related
 * tables, one row at a time. A00 reads every cell of a row into the shared array v. It then looks
 * the contractor up by padded number or by tax number without dashes. Only when no match is found
 * does it create a kontr record from a sequence id, fill its kontr_inform row and, for a bank
 * number of at least 26 characters once spaces are removed, add a ks_rach_bank record linked back
 * to kontr. State between steps lives in inherited fields such as v, TKontrId and TKP, so each SQL
 * command is set, parameterised and run before the next one replaces it.
 */
namespace QualaTro.Algor.F1.ExcelLorrorix
{
    public class XTBKONTR : AlgorBase
    {
        public void A00()
        {
            // v has 34 slots and holds one row at a time; cell c is stored at v[c-1], so v[1] is
            // the second column.
            v = Tabl(new object[34]);
            XlsOpen();
            XlsSetDateColumns("4,5");
            XlsSetNumberColumns("33");
            kolumny = XlsColumnCount();
            rekordy = XlsRowCount();
            // Both counts being -1 is taken as a failed open, and the import stops before any row
            // is read.
            if (kolumny == -1 && rekordy == -1)
            {
                ShowM("Plik nie został otworzony, import został anulowany!", "Import");
                return;
            }
            gl = 1;
            lp = 1;
            for (int l = 1; l <= rekordy; l++)
            {
                ProgressStart();
                for (int c = 1; c <= kolumny; c++)
                {
                    dane = XlsRead(l, c);
                    v[c - 1] = dane;
                }
                // Rows whose second cell is empty or only whitespace are skipped entirely; that
                // cell carries the contractor number.
                if (Length(Trim(v[1])) != 0)
                {
                    // lpad makes the number five characters wide, so 42 matches 00042, and the tax
                    // number is compared with its dashes removed; a match on either counts as an
                    // existing contractor.
                    sk = @"
                     SELECT id, nip, nr_kontr, skrot, nazwa1, nazwa2, nazwa3, miejsce, ulica, kod, poczta, nr_tel
                     FROM kontr
                     WHERE nr_kontr = lpad(:nr_k,5,'0') OR nip=replace(:ni,'-','')
                  ";
                    SqlSetCommand(sk);
                    SqlAddParameter("nr_k", v[1]);
                    SqlAddParameterT<string>("ni", v[15]);
                    SqlOpenQuery();
                    TKontr = ReadSelect();
                    // Insert only when the lookup found nothing; a row whose second cell is
                    // exactly Login is skipped as well.
                    if (v[1] != "Login" && !IsSelect)
                    {
                        // The id is drawn from the sequence first so the same value can key kontr,
                        // kontr_inform and the bank link below.
                        SqlSetCommand(@" SELECT nextval('kontr_id_seq') ");
                        SqlOpenQuery();
                        TKontrId = ReadSelect();
                        // When the tax number is null, coalesce falls back to the padded
                        // contractor number for nip. The short name and the full name both join
                        // columns 6 and 7 with a space, and the short name is upper-cased.
                        si = @"
                        INSERT INTO kontr (id, nip, nr_kontr, skrot, nazwa1, miejsce, ulica, kod, poczta, nr_tel, odsetki, wezwanie)
                        VALUES
                        (:_id, substring(coalesce(replace(:_nip,'-',''),lpad(:_nr_kontr,5,'0')),0,15),
                        lpad(:_nr_kontr,5,'0'),
                        substring(upper(:_skrot),0,60), substring(:_nazwa1,0,60), substring(:_miejsce,0,60),
                        substring(:_ulica,0,60), substring(:_kod,0,10), substring(:_poczta,0,60), substring(:_nr_tel,0,30),
                        false, false)
                     ";
                        SqlSetCommand(si);
                        SqlAddParameter("_id", TKontrId[0]);
                        SqlAddParameterT<string>("_nip", v[15]);
                        SqlAddParameterT<string>("_nr_kontr", v[1]);
                        SqlAddParameterT<string>("_skrot", v[5] + " " + v[6]);
                        SqlAddParameterT<string>("_nazwa1", v[5] + " " + v[6]);
                        SqlAddParameterT<string>("_miejsce", v[9]);
                        SqlAddParameterT<string>("_ulica", v[7]);
                        SqlAddParameterT<string>("_kod", v[8]);
                        SqlAddParameterT<string>("_poczta", v[9]);
                        SqlAddParameterT<string>("_nr_tel", v[20]);
                        SqlOpenDml();
                        // This statement only updates, so it changes nothing unless a kontr_inform
                        // row with the new id already exists.
                        su1 = @"
                        UPDATE kontr_inform SET pesel=substring(:pes,0,11), nr_tel=substring(:nrt,0,30),
                        email=substring(:em,0,50), d_urodzenia=:dur, us_skarb=substring(:us,0,100)
                        WHERE id_kontr = :id_k
                     ";
                        SqlSetCommand(su1);
                        SqlAddParameterT<string>("pes", v[16]);
                        SqlAddParameterT<string>("nrt", v[20]);
                        SqlAddParameterT<string>("em", v[21]);
                        SqlAddParameterT<System.DateTime>("dur", v[22]);
                        SqlAddParameterT<string>("us", v[17]);
                        SqlAddParameter("id_k", TKontrId[0]);
                        SqlOpenDml();
                        // A bank id is drawn even when no account is written below.
                        SqlSetCommand(" SELECT nextval('ks_rach_bank_id_seq') ");
                        SqlOpenQuery();
                        object[] idBank = ReadSelect();
                        // Spaces are removed before the length check, so a grouped account number
                        // is measured by its characters alone.
                        v[19] = Replace(v[19], " ", "");
                        if (Length(v[19]) >= 26)
                        {
                            SqlSetCommand(@" SELECT id FROM kontr_perso WHERE id_kontr =:_id_k ");
                            SqlAddParameter("_id_k", TKontrId[0]);
                            SqlOpenQuery();
                            TKP = ReadSelect();
                            // For a 26-character account the split puts characters 1–2 in bank1,
                            // 3–10 in bank2 and 11–26 in bank3, covering it exactly; the address
                            // joins the street, postal code and town columns.
                            string in1 = @"
                        INSERT INTO ks_rach_bank (id, zlepr, id_kontr_perso, id_kontr, skrot, adres, lp, bank1, bank2, bank3, nazwa)
                        VALUES
                        (:_id, 'K', :id_kp, :_id_kontr, substring(:_skrot,0,60), substring(:_adres,0,40), 1,
                        substring(:b,1,2),
                        substring(:b,3,8),
                        substring(:b,11,16),
                        :naz)
                     ";
                            SqlSetCommand(in1);
                            SqlAddParameter("_id", idBank[0]);
                            SqlAddParameter("_id_kontr", TKontrId[0]);
                            SqlAddParameter("id_kp", TKP[0]);
                            SqlAddParameter("_skrot", v[5] + " " + v[6]);
                            SqlAddParameter("_adres", v[7] + " " + v[8] + " " + v[9]);
                            SqlAddParameterT<string>("b", v[19]);
                            SqlAddParameterT<string>("naz", v[18]);
                            SqlOpenDml();
                            // Points the contractor at its new account record by id.
                            SqlSetCommand(@" UPDATE kontr SET id_ks_rach_bank=:idb WHERE id=:idk ");
                            SqlAddParameter("idb", idBank[0]);
                            SqlAddParameter("idk", TKontrId[0]);
                            SqlOpenDml();
                        }
                    }
                }
            }
            // Runs once after all rows, then the spreadsheet is closed and completion is reported.
            ProgressStop();
            XlsClose();
            ShowM("Import zakończony.", "Księgowość");
        }
    }
}
