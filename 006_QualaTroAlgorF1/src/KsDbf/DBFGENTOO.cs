/*
 * Imports accounting documents from a DBF file named after the calendar year and month, writing
 * document headers to ks_velsavik and their postings to ks_dekret. A00 loads the file into the
 * in-memory view "DBF" and asks for two symbols: one selects the file's rows, the other gives the
 * sl_sd id and cost value stamped on new headers. It can first delete the month's earlier import,
 * then walks the rows in order. The wzornik trigger on ks_dekret is off while rows are written;
 * the finally block turns it back on and recalculates the month's document status.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.KsDbf
{
    public partial class DBFGENTOO : AlgorBase
    {

        /// <summary>
        /// Reads rok, mc, ksiegi, rokKal and mcKal from the instance and keeps its working values
        /// (rmc, sd, TSdId, TVelsavikId, lp, id_kontr, zlepr) in fields, so the document id and
        /// line counter carry over between loop iterations.
        /// </summary>
        public void A00()

        {
            // Takes two characters from index 2 of the calendar year and a zero-padded month, e.g.
            // rokKal 2024 and mcKal 3 give "2403".
            rmc = Substring(ToString(rokKal), 2, 2) + PadLeft(ToString(mcKal), 2, "0");
            n = DbfToDtv("", "DBF", 20, 10, "", rmc, "sdowo,ndowo,warix,lporz", "");

            // A zero result means the file could not be loaded, so the import stops before any
            // prompt or database change.
            if (n == 0)
            {
                this.ShowM("Plik nie został otworzony", "Import", 0);
                return;
            }
            sd ="";
            sd_new = "";
            // A reply of "Cancel" or an empty symbol ends the method without touching the
            // database.
            sd = this.MyInputBox("TextBox", "Wprowadź symbol dowodu:", sd, "");
            if (sd == "Cancel" || IsEmpty(sd))
            {
                return;
            }
            sd_new = sd;
            // The combo lists distinct sl_sd symbols with their description, and starts from the
            // symbol just entered.
            sd_new = this.MyInputBox("ComboBox", "Wprowadź nowy symbol dowodu:", sd_new," select distinct on (sd) sd as v,sd||' '||coalesce(opis,'') as k from sl_sd order by v");

            if (sd_new == "Cancel" || IsEmpty(sd_new))
            {
                return;
            }
            // The new symbol must exist for the accounting year rok; its id becomes id_sl_sd of
            // every header and its koszty value fills the header's koszty.
            this.SqlSetCommand(" SELECT id, koszty FROM sl_sd WHERE sd =:sdowo AND rok=:_r ");
            this.SqlAddParameterT<string>("sdowo", sd_new);
            this.SqlAddParameter("_r", rok);
            this.SqlOpenQuery();
            TSdId = (object[])this.ReadSelect();
            if (!IsSelect)
            {
                this.ShowM("Brak symbolu dowodu w bieżącym roku", "Import", 0);
                return;
            }

            this.ProgressStart();
            opis = "Czy kasować poprzednie wczytanie? " + sd_new;
            // Deletion runs only when the reply is 6; any other answer keeps earlier data and the
            // rows are added on top of it.
            k = this.ShowM("Czy kasować poprzednie wczytanie?", "Import Delphi", 4);
            if (k == 6)
            {
                this.SqlSetCommand(" SELECT modulf1.kasowanie(:_r::smallint, :_m::smallint, :_id_sd::bigint, :_k::smallint)");
                this.SqlAddParameter("_r", rok);
                this.SqlAddParameter("_m", mc);
                this.SqlAddParameter("_id_sd", TSdId[0]);
                this.SqlAddParameter("_k", ksiegi);
                this.SqlOpenDml();
            }
            // The trigger is disabled before the try block, and the finally block re-enables it
            // even if an insert throws.
            this.SqlSetCommand(" ALTER TABLE ks_dekret disable trigger wzornik ");
            this.SqlOpenDml();
            try
            {
            r = DTVCount("DBF");
            if (r > 0)
            {
                // Rows are read by position from 1 to the count, so the view's order is the
                // processing order.
                for (int by = 1; by <= r; by++)
                {
                    keyV = DTVReadKeyV("DBF", by);
                    tab = DTVTabl("DBF", keyV);
                    // Only rows whose symbol column equals the symbol the user typed are imported;
                    // all others are skipped without effect.
                    if (tab[6] == ToString(sd))
                    {
                        // Dates in the file carry a two-digit year, so "20" is prefixed, e.g.
                        // "240315" becomes "20240315".
                        tab[14] = "20" + tab[14];
                        if (Length(tab[16]) == 6)
                        {
                            tab[16] = "20" + tab[16];
                        }
                        else
                        {
                            // A value of one to five characters is treated as a number of days
                            // after the document date, e.g. 30 days after 20240315 gives
                            // 2024-04-14, computed by the database.
                            if (Length(tab[16]) < 6 && Length(tab[16]) > 0)
                            {
                                this.SqlSetCommand(" select (:_d::date + coalesce(:inter::smallint,0) * interval '1 day')::date ");
                                this.SqlAddParameter("_d", tab[14]);
                                this.SqlAddParameter("inter", this.ToInt(tab[16]));
                                this.SqlOpenQuery();
                                Tmp = (object[])this.ReadSelect();
                                tab[16] = Tmp[0];
                            }
                            else
                            {
                                // Empty values and values longer than six characters become an
                                // empty due date.
                                tab[16] = "";
                            }
                        }
                        // An empty VAT date stays empty; only filled values get the century
                        // prefix.
                        if (Length(tab[17]) > 0)
                        {
                            tab[17] = "20" + tab[17];
                        }

                        // Rows of type R or D become a document. Every other row becomes a posting
                        // of the most recent document, using its TVelsavikId and the running lp. The
                        // DBF order loaded at line 16 therefore decides which document a posting
                        // belongs to.
                        if (tab[2] == "R" || tab[2] == "D")
                        {
                            this.SqlSetCommand(" SELECT nextval('ks_velsavik_id_seq') ");
                            this.SqlOpenQuery();
                            TVelsavikId = (object[])this.ReadSelect();
                            // Contractor data is reset for each new document and then reused by
                            // all its postings, so a posting never keeps a contractor from an
                            // earlier document.
                            id_kontr = NULL;
                            zlepr = NULL;
                            // Matches the file value either as a tax number with dashes removed or
                            // as the contractor number; the first returned kontr_perso id is used.
                            sk = @"
                              select kp.id
                              from kontr k
                              join kontr_perso kp on k.id = kp.id_kontr and (k.nip=replace(:nip,'-','') OR k.nr_kontr = :nip)
                           ";
                            this.SqlSetCommand(sk);
                            this.SqlAddParameter("nip", tab[15]);
                            this.SqlOpenQuery();
                            TKontr = (object[])this.ReadSelect();

                            // Without a match the header and its postings are written with a null
                            // contractor and null zlepr.
                            if (IsSelect)
                            {
                                id_kontr = TKontr[0];
                                zlepr = "K";
                            }

                            // New headers get status 2 and lporz 0, and take the first ks_oddzial
                            // row as their branch.
                            s1 = @"
                              INSERT INTO ks_velsavik (id, ksiegi, rok, mc, rok_kal, mc_kal, id_sl_sd, d_dowodu,
                              term_p, d_vat, koszty, status, lporz, id_ks_oddzial, nr_dowodu, opis, id_kontr_perso, zlepr, ndowo)
                              VALUES (:iddow, :_k, :_r, :_m, :_rk, :_mk, :idsd, :dat::date, :dat_t::date, :dat_v::date, :kos,2, 0,
                              (SELECT id from ks_oddzial LIMIT 1),:nrdow, :opis, :id_ko, :zlp, :ndow)
            
                           ";
                            this.SqlSetCommand(s1);
                            this.SqlAddParameter("iddow", TVelsavikId[0]);
                            this.SqlAddParameter("_k", ksiegi);
                            this.SqlAddParameter("_r", rok);
                            this.SqlAddParameter("_m", mc);
                            this.SqlAddParameter("_rk", rokKal);
                            this.SqlAddParameter("_mk", mcKal);
                            this.SqlAddParameter("idsd", TSdId[0]);
                            this.SqlAddParameter("dat", tab[14]);
                            this.SqlAddParameterT<string>("dat_t", tab[16]);
                            this.SqlAddParameterT<string>("dat_v", tab[17]);
                            this.SqlAddParameter("kos", TSdId[1]);
                            this.SqlAddParameter("nrdow", tab[13]);
                            this.SqlAddParameter("opis", tab[18]);
                            this.SqlAddParameterT<long>("id_ko", id_kontr);
                            this.SqlAddParameterT<string>("zlp", zlepr);
                            this.SqlAddParameter("ndow", tab[7]);
                            this.SqlOpenDml();
                            // The posting counter restarts at 1 for each new header.
                            lp = 1;

                        }
                        else
                        {
                            // Postings take the id of the last header inserted, and their dates,
                            // document number and description come from the posting's own row.
                            s2 = @"
                              INSERT INTO ks_dekret (id_ks_velsavik,lporz, opera, rok, ksiegi, konto, kwota, d_dowodu, term_p,
                              d_vat, nr_dowodu, opis, mc, id_kontr_perso, zlepr)
                              VALUES(:iddow, :_lp, :oper, :_r, :_k, :kon, :kwot, :dat, :dat_t, :dat_v, :nr_velsavik, :op, :m, :id_ko, :zlp)
                              ";
                            this.SqlSetCommand(s2);
                            this.SqlAddParameter("iddow", TVelsavikId[0]);
                            this.SqlAddParameter("_lp", lp);
                            this.SqlAddParameter("oper", tab[10]);
                            this.SqlAddParameter("_r", rok);
                            this.SqlAddParameter("_k", ksiegi);
                            this.SqlAddParameter("kon", tab[11]);
                            this.SqlAddParameter("kwot", tab[12]);
                            this.SqlAddParameter("dat", tab[14]);
                            this.SqlAddParameterT<string>("dat_t", tab[16]);
                            this.SqlAddParameterT<string>("dat_v", tab[17]);
                            this.SqlAddParameter("nr_velsavik", tab[13]);
                            this.SqlAddParameter("op", tab[18]);
                            this.SqlAddParameter("m", mc);
                            this.SqlAddParameterT<long>("id_ko", id_kontr);
                            this.SqlAddParameterT<string>("zlp", zlepr);
                            this.SqlOpenDml();
                            // The counter numbers postings within one document in file order: 1,
                            // 2, 3 and so on.
                            lp = lp + 1;
                        }
                    }
                }
            }
            }
            finally
            {
            this.SqlSetCommand(" ALTER TABLE ks_dekret enable trigger wzornik ");
            this.SqlOpenDml();
            // Recalculates document status for the whole accounting month and books, after the
            // trigger is back on.
            this.SqlSetCommand(" SELECT modulf1.dowody_status_mc(:_rok::int2,:_mc::int2,:_ksiegi::int2) ");
            this.SqlAddParameter("_rok", rok);
            this.SqlAddParameter("_mc", mc);
            this.SqlAddParameter("_ksiegi", ksiegi);
            this.SqlOpenDml();
            this.ProgressStop();
            }
            // Reached only when the import and the finally block finish without an exception.
            this.ShowM("Import zakończony", "Import", 0);
        }
    }
}
