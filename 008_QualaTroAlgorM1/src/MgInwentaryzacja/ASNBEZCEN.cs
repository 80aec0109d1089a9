/*
 * Generates inventory count sheets without prices for the inventory group selected in MI01, but
 * only after a chain of guard checks. A00 refuses an archived year, and it stops if differences
 * were already added for the group or if difference positions or priced sheets exist. Only then
 * does it ask for confirmation, with a second question when unpriced sheets already exist. The
 * database function mg.inw_asn_bez_cen does the generation, and a zero result refreshes the
 * dependent grids.
 */
namespace QualaTro.Algor.M1.MgInwentaryzacja
{
    public class ASNBEZCEN : AlgorBase
    {
        public void A00()
        {
            // Nothing happens when RecCount returns zero.
            il = RecCount();
            if (il > 0)
            {
                r = ToInt(GetToolStripValue("MI01", "MI01_rok"));
                m = ToInt(mc);
                // The year comes from the MI01 toolbar and the month from mc, and a true result
                // from RMArchiw blocks generation for that period.
                TN = RMArchiw("M1", r, m);
                if (TN)
                {
                    ShowM("Rok archiwalny - Generowanie ASN bez cen jest niemożliwe!!", "Magazyn", 0, 2);
                    return;
                }
                // A holds grupa, id and id_mg_magazyny in that order, so A[1] keys the group query
                // and A[2] later selects the warehouse.
                A = ReadField("grupa", "id", "id_mg_magazyny");
                SqlSetCommand(" SELECT roznice_dopisano FROM mg_grupy_inw WHERE id=:_id ", 0);
                SqlAddParameter("_id", A[1]);
                SqlOpenQuery(0);
                DOPISANO = ReadSelect(0);
                if (DOPISANO[0])
                {
                    ShowM("Generowanie anulowane \n Skreśl najpierw dopisane różnice inwentaryzacyjne dla grupy " + ToString(A[0]), "Magazyn", 0, 2);
                    return;
                }
                SqlSetCommand(" SELECT count(*) FROM mg_rinw_poz rp LEFT JOIN mg_roznice_inw r ON r.id=rp.id_mg_roznice_inw WHERE id_mg_grupy_inw=:MI01.id ", 0);
                SqlOpenQuery(0);
                TROZ = ReadSelect(0);
                if (TROZ[0] > 0)
                {
                    ShowM("Istnieją wygenerowane wcześniej różnice inwentaryzacyjne na grupie " + ToString(A[0]) + " \n Przed generowaniem arkuszy bez cen wykasuj najpierw pozycje na różnicach inwentaryzacyjnych", "Magazyn", 0, 2);
                    return;
                }
                SqlSetCommand(" SELECT count(*) FROM mg_asn_zc_poz rp LEFT JOIN mg_asn_zc r ON r.id=rp.id_mg_asn_zc WHERE id_mg_grupy_inw=:MI01.id ", 0);
                SqlOpenQuery(0);
                TZC = ReadSelect(0);
                if (TZC[0] > 0)
                {
                    ShowM("Istnieją wygenerowane wcześniej arkusze z cenami na grupie " + ToString(A[0]) + " \n Przed generowaniem arkuszy bez cen wykasuj najpierw pozycje na arkuszach z cenami", "Magazyn", 0, 2);
                    return;
                }
                x = ShowM("Czy wygenerować arkusze inwentaryzacyjne dla grupy " + ToString(A[0]) + " ?", "Magazyn", 4, 1);
                // The code treats 6 as the Yes answer to a question shown with style 4; any other
                // answer ends the method without a message.
                if (x == 6)
                {
                    x = 0;
                    SqlSetCommand(" SELECT count(*) FROM mg_asn_bc WHERE id_mg_grupy_inw=:MI01.id ", 0);
                    SqlOpenQuery(0);
                    TCount = ReadSelect(0);
                    // When the query returns no row, Tabl(0) supplies a zero count, so generation
                    // proceeds without the replacement question.
                    if (!IsSelect)
                    {
                        TCount = Tabl(0);
                    }
                    if (TCount[0] > 0)
                    {
                        x = ShowM("Generowanie grupy " + ToString(A[0]) + " już było wykonane, skasować poprzednie arkusze bez cen?", "Magazyn", 4, 1);
                    }
                    // Generation runs when there are no earlier sheets or when the user agreed to
                    // replace them, and a No leaves everything unchanged.
                    if (TCount[0] == 0 || x == 6)
                    {
                        SqlSetCommand(" SELECT mg.inw_asn_bez_cen (:MI01.id) ", 0);
                        SqlOpenQuery(0);
                        TW = ReadSelect(0);
                        if (!IsSelect)
                        {
                            TW = Tabl(0);
                        }
                        // Only a zero result counts as success, and that includes the no-row case
                        // that Tabl(0) covers. Any other value leads to the nothing-to-generate
                        // message.
                        if (TW[0] == 0)
                        {
                            ShowM("Generowanie arkuszy dla grupy " + ToString(A[0]) + " zostało zakończone", "Magazyn", 0, 0);
                            GridRefreshForm("Magazyn", "MI02");
                            GridRefreshForm("Magazyn", "MI02SPEC");
                            // For firm codes DEM and KRA, MI05 is refreshed as well, but only when
                            // the group's warehouse code is 03.
                            if (idfirm == "DEM" || idfirm == "KRA")
                            {
                                SqlSetCommand(" SELECT magazyn FROM mg_magazyny WHERE id=:_id_mg_magazyn ", 0);
                                SqlAddParameter("_id_mg_magazyn", A[2]);
                                SqlOpenQuery(0);
                                Mag = ReadSelect(0);
                                if (Mag[0] == "03")
                                {
                                    GridRefreshForm("Magazyn", "MI05");
                                    return;
                                }
                            }
                            return;
                        }
                        ShowM("Brak pozycji do wygenerowania arkuszy dla grupy " + ToString(A[0]), "Magazyn", 0, 2);
                    }
                }
            }
        }
    }
}
