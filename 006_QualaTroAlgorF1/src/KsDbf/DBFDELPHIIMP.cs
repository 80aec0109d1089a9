/*
 * Imports rows loaded into the "DBF" table into the ledger for the current month (rok, mc,
 * ksiegi), after the user picks a symbol to match in the file and a target symbol that must exist
 * in sl_sd for this year. Rows of type R or D become ks_velsavik headers, and every other matching
 * row becomes a ks_dekret posting under the latest header. Header id, contractor and lp are kept
 * in fields across loop iterations. The wzornik trigger on ks_dekret is off while the loop runs.
 * The finally block turns it back on and calls modulf1.dowody_status_mc, even if the loop throws.
 */
#pragma warning disable 1591

namespace QualaTro.Algor.F1.KsDbf
{
    using QualaTro.Algor;
    
    
    public partial class DBFDELPHIIMP : AlgorBase
    {
        public void A00()
        {
            // rmc names the file to load. It is two characters of rokKal taken from position 2,
            // followed by mcKal left-padded with "0" to two characters; for example, mcKal 3 gives
            // "03".
            this.rmc = "" + this.Substring(this.ToString(this.rokKal, null), 2, 2) + this.PadLeft(this.ToString(this.mcKal, null), 2, "0");
            // A result of 0 stops the import before any database change or progress display, so
            // the early returns need no cleanup.
            this.n = this.DbfToDtv("", "DBF", 0, 10, "", this.rmc, "sdowo,ndowo,warix,lporz", "");
            if ((this.n == 0))
            {
                this.ShowM("Plik nie został otworzony", "Import", 0);
                return;
            }

            //Check sd
            this.sd = "";
            this.sd_new = "";
            // sd is the symbol that rows in the file must carry in tab[6]. A "Cancel" reply or an
            // empty value ends the import.
            this.sd = this.MyInputBox("TextBox", "Wprowadź symbol dowodu:", this.sd, "");
            if (((this.sd == "Cancel") || this.IsEmpty(this.sd)))
            {
                return;
            }

            this.sd_new = this.sd;
            // sd_new starts from sd and is chosen from the distinct sl_sd symbols. Only sd_new's
            // id is written to the new headers, so file rows under one symbol can be stored under
            // another.
            this.sd_new = this.MyInputBox("ComboBox", "Wprowadź nowy symbol dowodu:", this.sd_new, " select distinct on (sd) sd as v,sd||\' \'||coalesce(opis,\'\') as k from sl_sd order by v");
            if (((this.sd_new == "Cancel") || this.IsEmpty(this.sd_new)))
            {
                return;
            }

            // TSdId holds the id in [0] and koszty in [1] from the first matching row for the
            // current rok. Both values are used later for every header.
            this.SqlSetCommand(@" SELECT id, koszty FROM sl_sd WHERE sd =:sdowo AND rok=:_r ");
            this.SqlAddParameterT<string>("sdowo", this.sd_new);
            this.SqlAddParameter("_r", this.rok);
            this.SqlOpenQuery(0);
            this.TSdId = ((object[])(this.ReadSelect(0)));
            if (!this.IsSelect)
            {
                this.ShowM("Brak symbolu dowodu w bieżącym roku", "Import", 0);
                return;
            }
            this.ProgressStart();
            this.opis = "Czy kasować poprzednie wczytanie? "+this.sd_new;
            // Only a return of 6 runs modulf1.kasowanie for this rok, mc, symbol id and ksiegi;
            // any other answer keeps the earlier rows and adds to them.
            this.k = this.ShowM("Czy kasować poprzednie wczytanie?", "Import Delphi", 4);
			if(this.k == 6){
						this.SqlSetCommand(@" SELECT modulf1.kasowanie(:_r::smallint, :_m::smallint, :_id_sd::bigint, :_k::smallint)");
						this.SqlAddParameter("_r", this.rok);
						this.SqlAddParameter("_m", this.mc);
						this.SqlAddParameter("_id_sd", this.TSdId[0]);
						this.SqlAddParameter("_k", this.ksiegi);
						this.SqlOpenDml();
					}
			
			
			// This statement runs before the try block, so a failure here skips the re-enable and
			// status call in the finally block.
			this.SqlSetCommand(@" ALTER TABLE ks_dekret disable trigger wzornik ");
            this.SqlOpenDml();
            try
            {
            this.r = this.DTVCount("DBF");
            if ((this.r > 0))
            {
                // Keys are read by 1-based position, so j runs from 1 to r inclusive.
                for (int j = 1; j <= this.r; j++)
                {
                    this.keyV = this.DTVReadKeyV("DBF", j);
                    this.tab = this.DTVTabl("DBF", this.keyV);
                    if ((this.tab[6] == this.ToString(this.sd)))
                    {
                        // The date in tab[14] always gets "20" prepended, with no length check;
                        // for example, "240115" becomes "20240115".
                        this.tab[14] = ("20" + this.tab[14]);
                        // tab[16] holds either a six-character date or a day count. A 6-character
                        // value is prefixed like tab[14]. A 1–5 character value is taken as a day
                        // count added to tab[14] in SQL; for example, "14" with tab[14] "20240115"
                        // gives 2024-01-29. An empty value stays "".
                        if ((this.Length(this.tab[16]) == 6))
                        {
                            this.tab[16] = ("20" + this.tab[16]);
                        }
                        else if (((this.Length(this.tab[16]) > 0) && (this.Length(this.tab[16]) < 6)))
                        {
                            this.SqlSetCommand(@" select (:_d::date + coalesce(:inter::smallint,0) * interval '1 day')::date ");
                            this.SqlAddParameter("_d", this.tab[14]);
                            this.SqlAddParameter("inter", this.ToInt(this.tab[16]));
                            this.SqlOpenQuery(0);
                            this.Tmp = ((object[])(this.ReadSelect(0)));
                            this.tab[16] = this.Tmp[0];
                        }
                        else
                        {
                            this.tab[16] = "";
                        }
                        // An empty tab[17] is left as it is, so the VAT date is passed on as an
                        // empty string.
                        if ((this.Length(this.tab[17]) > 0))
                        {
                            this.tab[17] = ("20" + this.tab[17]);
                        }
                        // Rows of type R or D start a new document header. Every other row is a
                        // posting added to the most recent header. That header's id (TVelsavikId),
                        // contractor and lp counter carry over across iterations until the next
                        // header.
                        if (((this.tab[2] == "R") || (this.tab[2] == "D")))
                        {
                            this.SqlSetCommand(@" SELECT nextval" + @"('ks_velsavik_id_seq') ");
                            this.SqlOpenQuery(0);
                            this.TVelsavikId = ((object[])(this.ReadSelect(0)));
                            // The contractor fields are reset for each header. The values found
                            // here are then reused for every posting until the next header.
                            this.id_kontr = this.NULL;
                            this.zlepr = this.NULL;
                            // The first kontr_perso id wins when tab[15] matches either the NIP
                            // with hyphens removed or the contractor number. zlepr becomes "K"
                            // only when a match is found.
                            this.sk = @"
                              select kp.id
                              from kontr k
                              join kontr_perso kp on k.id = kp.id_kontr and (k.nip=replace(:nip,'-','') OR k.nr_kontr = :nip)
                           ";
                            this.SqlSetCommand(this.sk);
                            this.SqlAddParameter("nip", this.tab[15]);
                            this.SqlOpenQuery(0);
                            this.TKontr = ((object[])(this.ReadSelect(0)));
                            if (this.IsSelect)
                            {
                                this.id_kontr = this.TKontr[0];
                                this.zlepr = "K";
                            }
                            // The header gets status 2 and lporz 0, takes koszty from TSdId[1],
                            // and uses whichever ks_oddzial row the LIMIT 1 subquery returns.
                            this.s1 = @"
                              INSERT INTO ks_velsavik (id, ksiegi, rok, mc, rok_kal, mc_kal, id_sl_sd, d_dowodu,
                              term_p, d_vat, koszty, status, lporz, id_ks_oddzial, nr_dowodu, opis, id_kontr_perso, zlepr, ndowo)
                              VALUES (:iddow, :_k, :_r, :_m, :_rk, :_mk, :idsd, :dat::date, :dat_t::date, :dat_v::date, :kos,2, 0,
                              (SELECT id from ks_oddzial LIMIT 1),:nrdow, :opis, :id_ko, :zlp, :ndow)
            
                           ";
                            this.SqlSetCommand(this.s1);
                            this.SqlAddParameter("iddow", this.TVelsavikId[0]);
                            this.SqlAddParameter("_k", this.ksiegi);
                            this.SqlAddParameter("_r", this.rok);
                            this.SqlAddParameter("_m", this.mc);
                            this.SqlAddParameter("_rk", this.rokKal);
                            this.SqlAddParameter("_mk", this.mcKal);
                            this.SqlAddParameter("idsd", this.TSdId[0]);
                            this.SqlAddParameterT<string>("dat_t", this.tab[16]);
                            this.SqlAddParameterT<string>("dat_v", this.tab[17]);
                            this.SqlAddParameter("dat", this.tab[14]);
                            this.SqlAddParameter("kos", this.TSdId[1]);
                            this.SqlAddParameter("nrdow", this.tab[13]);
                            this.SqlAddParameter("opis", this.tab[18]);
                            this.SqlAddParameterT<long>("id_ko", this.id_kontr);
                            this.SqlAddParameterT<string>("zlp", this.zlepr);
                            this.SqlAddParameter("ndow", this.tab[7]);
                            this.SqlOpenDml();
                            // The postings under this header are then numbered 1, 2, 3… in file
                            // order.
                            this.lp = 1;
                        }
                        else
                        {
                            // Each posting takes the header id from TVelsavikId, which is set by
                            // the last R or D row.
                            this.s2 = @"
                              INSERT INTO ks_dekret (id_ks_velsavik,lporz, opera, rok, ksiegi, konto, kwota, d_dowodu, term_p,
                              d_vat, nr_dowodu, opis, mc, id_kontr_perso, zlepr)
                              VALUES(:iddow, :_lp, :oper, :_r, :_k, :kon, :kwot, :dat::date, :dat_t::date, :dat_v::date, :nr_velsavik, :op, :m, :id_ko, :zlp)
                              ";
                            this.SqlSetCommand(this.s2);
                            this.SqlAddParameter("iddow", this.TVelsavikId[0]);
                            this.SqlAddParameter("_lp", this.lp);
                            this.SqlAddParameter("oper", this.tab[10]);
                            this.SqlAddParameter("_r", this.rok);
                            this.SqlAddParameter("_k", this.ksiegi);
                            this.SqlAddParameter("kon", this.tab[11]);
                            this.SqlAddParameter("kwot", this.tab[12]);
                            this.SqlAddParameter("dat", this.tab[14]);
                            this.SqlAddParameterT<string>("dat_t", this.tab[16]);
                            this.SqlAddParameterT<string>("dat_v", this.tab[17]);
                            this.SqlAddParameter("nr_velsavik", this.tab[13]);
                            this.SqlAddParameter("op", this.tab[18]);
                            this.SqlAddParameter("m", this.mc);
                            this.SqlAddParameterT<long>("id_ko", this.id_kontr);
                            this.SqlAddParameterT<string>("zlp", this.zlepr);
                            this.SqlOpenDml();
                            this.lp = (this.lp + 1);
                        }
                    }
                }
            }
            }
            finally
            {
            // The trigger is re-enabled whether or not the loop succeeds. dowody_status_mc is then
            // called for the whole month and ksiegi, not just the imported documents.
            this.SqlSetCommand(@" ALTER TABLE ks_dekret enable trigger wzornik ");
            this.SqlOpenDml();
            this.SqlSetCommand(@" SELECT  modulf1.dowody_status_mc(:_rok::int2,:_mc::int2,:_ksiegi::int2) ");
            this.SqlAddParameter("_rok", this.rok);
            this.SqlAddParameter("_mc", this.mc);
            this.SqlAddParameter("_ksiegi", this.ksiegi);
            this.SqlOpenDml();
            this.ProgressStop();
            }
            // This message appears only after a normal finish. An exception still runs the finally
            // block but skips this line.
            this.ShowM("Import zakończony", "Import", 0);
        }
    }
}

#pragma warning restore 1591
