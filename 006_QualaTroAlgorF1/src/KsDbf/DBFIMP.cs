/*
 * Imports accounting documents from a DBF file into the ks_velsavik header table and the ks_dekret
 * posting table for the current booking year, month and books. A00 loads the file into the
 * in-memory table "DBF" and asks for two symbols: a source symbol that picks the rows, and a
 * target symbol whose sl_sd id and koszty value the new headers get. It then calls
 * modulf1.kasowanie for that period and symbol and walks the rows in order. Header rows (column 2
 * "R" or "D") open a new document and reset the line counter, and the rows after a header become
 * its postings. The disabling of the trigger and the closing status call wrap the loop through
 * try/finally.
 */
using QualaTro.Algor;
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.KsDbf
{
    public partial class DBFIMP : AlgorBase
    {
        /// <summary>
        /// Returns before any database change when the file yields no rows, when either prompt is
        /// cancelled or left empty, or when the target symbol has no sl_sd row for rok.
        /// </summary>
        public void A00()
        {
            // Key made of the two-digit calendar year plus the zero-padded calendar month; for
            // example, rokKal 2024 and mcKal 3 give "24" + "03" = "2403". It is passed to DbfToDtv
            // together with the column list.
            rmc = Substring(ToString(rokKal), (2), 2) + PadLeft(ToString(mcKal),2,"0");

            // A result of zero is treated as the file not having been opened.
            n = DbfToDtv("", "DBF", 0 ,10 , "",   rmc ,"sdowo,ndowo,warix,lporz","" );

            if (n == 0)
            {
                ShowM("Plik nie został otworzony","Import",0);
                return;
            }

            sd = "";
            sd_new = "";
            // sd selects which DBF rows are imported, because column 6 is compared to it, and it
            // also decides, by comparison with "80", whether accounts are remapped. The target
            // symbol sd_new only supplies the sl_sd id and koszty.
            sd = MyInputBox("TextBox", "Wprowadź symbol dowodu:", sd, "");
            if (sd == "Cancel") { return; } if (IsEmpty(sd)) { return; }
            sd_new = sd;
            // Offers the distinct symbols from sl_sd and is prefilled with the source symbol, so
            // accepting the default imports under the same symbol.
            sd_new = MyInputBox("ComboBox", "Wprowadź nowy symbol dowodu:", sd_new, " select distinct on (sd) sd as v,sd||' '||coalesce(opis,'') as k from sl_sd order by v" );
            if (sd_new == "Cancel") { return; } if (IsEmpty(sd_new)) { return; }
            SqlSetCommand(" SELECT id, koszty FROM sl_sd WHERE sd =:sdowo AND rok=:_r ", 0);
            SqlAddParameterT<string>("sdowo", sd_new);
            SqlAddParameter("_r", rok);
            SqlOpenQuery();
            // TSdId[0] is the sl_sd id and TSdId[1] its koszty value; both are used for every
            // header inserted below.
            TSdId = ReadSelect(0);
            if (!IsSelect)
            {
                ShowM("Brak symbolu dowodu w bieżącym roku","Import",0);
                return;
            }
            ProgressStart();

            // Called once with the period, the target symbol id and the books, before any row is
            // inserted.
            SqlSetCommand(" SELECT modulf1.kasowanie(:_r::smallint, :_m::smallint, :_id_sd::bigint, :_k::smallint)", 0);
            SqlAddParameter("_r", rok);
            SqlAddParameter("_m", mc);
            SqlAddParameter("_id_sd", TSdId[0]);
            SqlAddParameter("_k", ksiegi);
            SqlOpenDml();

            // The "wzornik" trigger is off for the bulk insert of postings, and is enabled again
            // also when the import fails.
            SqlSetCommand(" ALTER TABLE ks_dekret disable trigger wzornik ", 0);
            SqlOpenDml();
            try
            {

            r = DTVCount("DBF");
            if (r > 0)
            {
                // Row order matters, because each posting row attaches to the header row read most
                // recently, through TVelsavikId, id_kontr, zlepr and lp.
                for (int by = 1; by <= r; by++)
                {
                    keyV = DTVReadKeyV("DBF", by);

                    tab = DTVTabl("DBF", keyV);

                    // Rows with any other symbol are skipped entirely.
                    if (ToString(tab[6]) == ToString(sd))
                    {
                        // Document dates arrive without the century. A value starting with "9600"
                        // becomes the last day of the booking month (rok 2024, mc 2 gives
                        // "2024-02-29"), and any other value gets "20" prefixed.
                        if (StartsWith(tab[14], "9600"))
                        {
                            tab[14] = ToString(rok) + "-" + PadLeft(ToString(mc),2,"0") + "-" + ToString(DaysInMonth(rok, mc)) ;
                        }
                        else
                        {
                            tab[14] = "20" + tab[14];
                        }

                        // Due and VAT dates get the century only when they are longer than two
                        // characters and not "960000"; otherwise they are cleared.
                        if (Length(tab[16]) > 2 && tab[16] != "960000")
                        {
                            tab[16] = "20" + tab[16];
                        }
                        else
                        {
                            tab[16] = "";
                        }

                        if (Length(tab[17]) > 2 && tab[17] != "960000")
                        {
                            tab[17] = "20" + tab[17];
                        }
                        else
                        {
                            tab[17] = "";
                        }

                        if (tab[2] == "R" || tab[2] == "D")
                        {
                            SqlSetCommand(" SELECT nextval('ks_velsavik_id_seq') ",0);
                            SqlOpenQuery();
                            TVelsavikId = ReadSelect(0);

                            // Reset for each header, so a document whose NIP matches no contractor
                            // does not keep the previous header's contractor, and its postings
                            // then carry NULL as well.
                            id_kontr = NULL;
                            zlepr = NULL;

                            // Matches contractors by the NIP in column 15, with dashes removed
                            // from the file value; the kontr_perso id of the row read by
                            // ReadSelect(0) is used.
                            sk = @"
                              select kp.id
                              from kontr k
                              join kontr_perso kp on k.id = kp.id_kontr and k.nip=replace(:nip,'-','')
                           ";
                            SqlSetCommand(sk);

                            SqlAddParameter("nip", tab[15]);

                            SqlOpenQuery();
                            TKontr = ReadSelect(0);

                            if (IsSelect)
                            {
                                id_kontr = TKontr[0];
                                zlepr = "K";
                            }

                            // The new header takes the sequence id, status 2, lporz 0, the first
                            // ks_oddzial row returned, and the document number and description
                            // from columns 13 and 18.
                            s1 = @"
                              INSERT INTO ks_velsavik (id, ksiegi, rok, mc, rok_kal, mc_kal, id_sl_sd, d_dowodu,
                              term_p, d_vat, koszty, status, lporz, id_ks_oddzial, nr_dowodu, opis, id_kontr_perso, zlepr)
                              VALUES (:iddow, :_k, :_r, :_m, :_rk, :_mk, :idsd, :dat::date, :dat_t::date, :dat_v::date, :kos,2, 0,
                              (SELECT id from ks_oddzial LIMIT 1),:nrdow, :opis, :id_ko, :zlp)
            
                           ";
                            SqlSetCommand(s1);
                            SqlAddParameter("iddow", TVelsavikId[0]);
                            SqlAddParameter("_k", ksiegi);
                            SqlAddParameter("_r", rok);
                            SqlAddParameter("_m", mc);
                            SqlAddParameter("_rk", rokKal);
                            SqlAddParameter("_mk", mcKal);
                            SqlAddParameter("idsd", TSdId[0]);
                            SqlAddParameterT<string>("dat_t", tab[16]);
                            SqlAddParameterT<string>("dat_v", tab[17]);
                            SqlAddParameter("dat", tab[14]);
                            SqlAddParameter("kos", TSdId[1]);
                            SqlAddParameter("nrdow", tab[13]);
                            SqlAddParameter("opis", tab[18]);
                            SqlAddParameterT<long>("id_ko", id_kontr);
                            SqlAddParameterT<string>("zlp", zlepr);
                            SqlOpenDml();

                            // Posting numbering restarts at 1 for each header.
                            lp = 1;
                        }
                        else
                        {
                            // Postings to accounts starting with "307" are dropped and do not
                            // advance lp.
                            if (Substring(tab[11], 0, 3) != "307")
                            {
                                // Unless the source symbol is "80", some accounts are rewritten:
                                // any account starting with "220" or "740" gets a fixed account,
                                // and 20142 and 20143 become 20742 and 20743.
                                if (Substring(tab[11], 0, 3) == "220" && sd != "80")
                                {
                                    tab[11] = "22222";
                                }

                                if (Substring(tab[11], 0, 3) == "740" && sd != "80")
                                {
                                    tab[11] = "74061501022";
                                }

                                if (tab[11] == "20142" && sd != "80")
                                {
                                    tab[11] = "20742";
                                }

                                if (tab[11] == "20143" && sd != "80")
                                {
                                    tab[11] = "20743";
                                }

                                // All three dates of a posting use the document date from column
                                // 14, while the operation, account and amount come from columns 10
                                // to 12.
                                s2 = @"
                                 INSERT INTO ks_dekret (id_ks_velsavik,lporz, opera, rok, ksiegi, konto, kwota, d_dowodu, term_p,
                                 d_vat, nr_dowodu, opis, mc, id_kontr_perso, zlepr)
                                 VALUES(:iddow, :_lp, :oper, :_r, :_k, :kon, :kwot, :dat, :dat, :dat, :nr_velsavik, :op, :m, :id_ko, :zlp)
                              ";
                                SqlSetCommand(s2);
                                SqlAddParameter("iddow", TVelsavikId[0]);
                                SqlAddParameter("_lp", lp);
                                SqlAddParameter("oper", tab[10]);
                                SqlAddParameter("_r", rok);
                                SqlAddParameter("_k", ksiegi);
                                SqlAddParameter("kon", tab[11]);
                                SqlAddParameter("kwot", tab[12]);
                                SqlAddParameter("dat", tab[14]);
                                SqlAddParameter("nr_velsavik", tab[13]);
                                SqlAddParameter("op", tab[18]);
                                SqlAddParameter("m", mc);
                                SqlAddParameterT<long>("id_ko", id_kontr);
                                SqlAddParameterT<string>("zlp", zlepr);
                                SqlOpenDml();

                                lp = lp + 1;
                            }
                        }
                    }

                }
            }
            }
            finally
            {
            // Runs whether or not an insert throws, so the trigger is re-enabled, dowody_status_mc
            // is called for the period and books, and the progress display is stopped.
            SqlSetCommand(" ALTER TABLE ks_dekret enable trigger wzornik ",0);
            SqlOpenDml();

             SqlSetCommand(" SELECT  modulf1.dowody_status_mc(:_rok::int2,:_mc::int2,:_ksiegi::int2) ",0);
             SqlAddParameter("_rok",rok);
             SqlAddParameter("_mc",mc);
             SqlAddParameter("_ksiegi",ksiegi);
             SqlOpenDml();

            ProgressStop();
            }
            // Reached only when the import loop and the finally steps complete without an
            // exception.
            ShowM("Import zakończony","Import",0);
        }
    }
}
