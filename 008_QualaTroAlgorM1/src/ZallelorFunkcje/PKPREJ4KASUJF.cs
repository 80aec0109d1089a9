/*
 * Deletes the sales invoice linked to the current PKPREJ4 record, after checks and a confirmation.
 * It refuses when the row's year and month are archived in either of two areas. It words the
 * prompt by whether the wagon group uses segmentation. On confirmation, one transaction removes
 * dependent rows, unlinks report wagons and deletes the sale, then the PKPREJ4 grid and counters
 * are refreshed.
 */
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.ZallelorFunkcje
{
    public class PKPREJ4KASUJF : AlgorBase
    {
        public void A00()
        {
            // Indices used below: 1 is the sale id, 2 the report number, 3 and 4 the year and
            // month, 5 the wagon group id, 6 the contractor person id.
            this.TNa = this.ReadField2(new string[] { "id", "id_mg_sprzedaz", "numer",
                                                      "rok_kal","mc_kal","id_zallelor_wagony_grupy",
                                                      "id_kontr_perso" });
            this.il = this.RecCount();

            // With no records nothing is checked or deleted.
            if (il > 0)
            {
                // Both flags are computed before either message, so the accounting message wins
                // when both months are archived.
                TF = RMArchiw("F1", TNa[3], TNa[4]);
                TM = RMArchiw("M1", TNa[3], TNa[4]);
                if (TF)
                {
                    ShowM("Nie można usuwać faktur. Miesiąc archiwalny w księgowości!", "SiT", 0);
                    return;
                };
                if (TM)
                {
                    ShowM("Nie można usuwać faktur. Miesiąc archiwalny w magazynie!", "SiT", 0);
                    return;
                };
                TKont = Tabl(new object[] { "" });
                SqlSetCommand(" SELECT coalesce(segmentacja,false) from zallelor_wagony_grupy where id=:idd ");
                SqlAddParameter("idd", TNa[5]);
                SqlOpenQuery();
                TRej = ReadSelect();
                SqlSetCommand(" select nip from kontr left join kontr_perso per on per.id_kontr=kontr.id where per.id=:_idkp ");
                SqlAddParameter("_idkp", TNa[6]);
                SqlOpenQuery();
                TKont = ReadSelect();
                // A zero sale id means no invoice is linked, so the method ends without a prompt.
                if (TNa[1] != 0)
                {
                    if (TRej[0])
                    {
                        k = ShowM("Czy usunąć fakturę sprzedaży do raportu " + ToString(TNa[2]) + "?", "SiT", 4);

                    }
                    else
                    {
                        k = ShowM("Czy usunąć fakturę(y) sprzedaży dla kontrahenta  NIP: " + ToString(TKont[0]) + "?", "SiT", 4);
                    }
                    // 6 is the value of DialogResult.Yes; any other answer leaves the data
                    // untouched.
                    if (k == 6)
                    {
                        SqlBegin();
                        SqlSetCommand("SELECT nr_faktury FROM mg_sprzedaz WHERE id=:ids ");
                        SqlAddParameter("ids", TNa[1]);
                        SqlOpenQuery();
                        TNum = ReadSelect();
                        // Dependent rows are cleared and report wagons unlinked before the sale
                        // itself is deleted, so nothing still references it.
                        SqlSetCommand(" DELETE FROM mg_velsavik WHERE id_mg_sprzedaz = :ids ");
                        SqlAddParameter("ids", TNa[1]);
                        SqlOpenDml();
                        SqlSetCommand("UPDATE zallelor_raporty_wagony SET id_mg_sprzedaz = NULL,icolor = NULL WHERE id_mg_sprzedaz = :idn ");
                        SqlAddParameter("idn", TNa[1]);
                        SqlOpenDml();
                        SqlSetCommand(" DELETE FROM mg_sprzedaz WHERE id = :ids ");
                        SqlAddParameter("ids", TNa[1]);
                        SqlOpenDml();
                        SqlCommit();
                        GridRefresh("PKPREJ4");
                        RefreshCounters("PKPREJ4");
                    }
                }
            }
        }
    }
}
