/*
 * Attaches the warehouse document selected in the current grid to the master sales invoice. It
 * first checks that the calendar month is not archived, asks the user to confirm, and checks that
 * the invoice is not locked. One batch relinks the document and calls database routines on the
 * invoice. Position prices are then reset according to a flag on the register's warehouse, and the
 * related grids, counters and forms are refreshed before the window closes.
 */
using QualaTro.Algor;



namespace QualaTro.Algor.M1.SprzFunkcje

{
    public class DODANIEWZ : AlgorBase

    {

        public void A00()

        {

            // With no rows there is no document to attach, so the method does nothing.
            il_rek = RecCount();
            if (il_rek > 0)
            {
                r = ToInt(rokKal);
                m = ToInt(mcKal);

                // RMKalArchiw gets the calendar year and month as ints; an archived month blocks
                // the attach.
                TN = RMKalArchiw("M1", r, m);
                if (TN)
                {
                    ShowM("W archiwalnych miesiącach nie można dołączać dokumentów", "Sprzedaż", 0, 2);
                }
                else
                {
                    k = ShowM("Czy dodać dokument magazynowy do faktury?", "Sprzedaż", 4, 1);
                    // Only a return of 6 from the confirmation goes on; any other answer ends the
                    // method with no change.
                    if (k == 6)
                    {
                        // mg holds the invoice id, zlepr, id_kontr_perso and id_mg_rejestry in
                        // that order, and the indexes used below depend on it.
                        object[] mg = ReadFieldMaster(new string[] { "id", "zlepr", "id_kontr_perso", "id_mg_rejestry" });
                        TWz = (object[])ReadField(new string[] { "id" });
                        // coalesce turns a null bloka into false, and the second column is true
                        // once lp_dz is set; if no invoice row is found, IsSelect is false and
                        // both checks are skipped.
                        SqlSetCommand(" SELECT coalesce(bloka,false),lp_dz is not null FROM mg_sprzedaz WHERE id=:_id", 0);
                        SqlAddParameterT<long>("_id", mg[0]);
                        SqlOpenQuery(0);
                        BLOKA = (object[])ReadSelect(0);
                        if (IsSelect)
                        {
                            if (BLOKA[0])
                            {
                                ShowM("Faktura zablokowana", "Sprzedaż", 0, 2);
                                return;
                            }
                            if (BLOKA[1])
                            {
                                ShowM("Faktura zablokowana przez LP dziennika", "Sprzedaż", 0, 2);
                                return;
                            }
                        }
                        // A register with no matching warehouse gives false through coalesce,
                        // which picks the cena1 branch below.
                        s1 = @" SELECT coalesce(mag.b_kmg3,false)
            				FROM mg_rejestry rej
            				LEFT JOIN mg_magazyny mag ON mag.id=rej.id_mg_magazyny
            				WHERE rej.id=:_id;
            						";
                        SqlSetCommand(s1);
                        SqlAddParameter("_id", mg[3]);
                        SqlOpenQuery(0);
                        TMag = (object[])ReadSelect(0);

                        // Documents that already have id_ks_faz keep their link, yet the two
                        // function calls still run for the invoice.
                        s1 = @" UPDATE mg_velsavik SET id_mg_sprzedaz = :id_s,
            						     	  zlepr = :zl,
            							  	  id_kontr_perso = :id_kp
             				WHERE id = :id_d and id_ks_faz is null;

            				SELECT mg.mg_fas_lp_add(:id_s);

            				SELECT mg.faktura_dekretuj_anuluj(:id_s::bigint);

            				";
                        SqlSetCommand(s1);
                        SqlAddParameter("id_s", mg[0]);
                        SqlAddParameter("zl", mg[1]);
                        SqlAddParameter("id_kp", mg[2]);
                        SqlAddParameter("id_d", TWz[0]);
                        SqlOpenDml();

                        // Example: with b_kmg3 true and cena3 of 12.50, each position gets cena1
                        // and cena2 of 12.50; otherwise cena1 is copied into cena2, nulls become 0
                        // and the discount is cleared.
                        if (TMag[0])
                        {
                            s1 = @" UPDATE mg_velsavik_pozycje SET cena1=coalesce(cena3,0),
            											  cena2=coalesce(cena3,0),
                                                          pr_rabatu=0.0
            					WHERE id_mg_velsavik = :id_d
            					";
                            SqlSetCommand(s1);
                            SqlAddParameter("id_d", TWz[0]);
                            SqlOpenDml();
                        }
                        else
                        {
                            s1 = @" UPDATE mg_velsavik_pozycje SET cena1=coalesce(cena1,0),
            											  cena2=coalesce(cena1,0),
                                                          pr_rabatu=0.0
            					WHERE id_mg_velsavik = :id_d
            					";
                            SqlSetCommand(s1);
                            SqlAddParameter("id_d", TWz[0]);
                            SqlOpenDml();
                        }

                        // Refreshing after all DML lets the grids and counters show the relinked
                        // document and recalculated invoice.
                        GridRefresh("SR01DODWZ");
                        GridRefresh("SR01ODLWZ");
                        GridRefresh("SR01VELSAVIK");
                        RefreshCounters("SR01VELSAVIK");
                        RunAlgor("SR01", 41);
                        RefreshPcBox("SR01");
                        GridRefreshMyForm("SR01", mg[0]);
                        GridRefreshMyForm("SR01DEK");
                        RunAlgor("SR01VELSAVIK", 41);
                        RefreshPcBox("SR01VELSAVIK");
                        CloseSpec();
                    }
                }
            }
        }
    }
}
