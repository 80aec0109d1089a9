/*
 * Merges the transfer rows selected in the grid into one numbered transfer after a series of
 * checks. It first refuses if the contractor of the current person record is blocked. It then
 * stops with a message on an empty selection, on a row already at status 2, on a row missing a
 * bank or account id, or when the rows span more than one bank/account pair. Only after every
 * check passes does it write the shared number, status and date, then refresh the ZR05 grid.
 */
using Microsoft.CSharp.RuntimeBinder;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.ZaFunkcje
{
    public class BZR05P : AlgorBase
    {
        public void A00()
        {
            il = RecCount();
            // Nothing runs when the current data set has no records.
            if (il > 0)
            {
                T = (object[])ReadField("id_kontr_perso", "status");
                // The coalesce turns a missing blokada into false, so the bool cast below does not
                // fail on null.
                s1 = @" SELECT coalesce(k.blokada,false)
            			FROM kontr k
            			LEFT JOIN kontr_perso kp ON kp.id_kontr=k.id
            			WHERE kp.id=:_id
            			";
                this.SqlSetCommand((string)s1);
                this.SqlAddParameter("_id", T[0]);
                SqlOpenQuery(0, null);
                TKon = (object[])ReadSelect((0));
                // If the query returned no row, the block check is skipped and processing
                // continues.
                if (IsSelect)
                {
                    if ((bool)(TKon[0]))
                    {
                        ShowM("Kontrahent zablokowany - nie można wykonać przelewu.", "Komunikat", 0, 2);
                        result = false;
                        return;
                    }
                }
                // The selection is spliced into each IN list, so it is expected to be a
                // comma-separated id list.
                st = (object)this.GridSelRow();
                if (IsEmpty(st))
                {
                    ShowM("Nie wybrano żadnej pozycji.", "Przelewy", 0, 0);
                    return;
                }
                this.SqlSetCommand((string)("SELECT count(*) FROM ks_przelew WHERE id in (" + st + ") and status='2'"));
                SqlOpenQuery(0, null);
                dynamic[] O = (object[])ReadSelect((0));
                if (O[0] != 0)
                {
                    ShowM("Co najmniej jedna z pozycje była już wyeksportowana.", "Przelewy", 0, 0);
                    return;
                }
                this.SqlSetCommand((string)(@"SELECT count(*) FROM (select id_sl_bank,id_rach_bank from ks_przelew WHERE id in (" + st + ") and (id_sl_bank is null or id_rach_bank is null)  group by id_sl_bank,id_rach_bank ) aaa"));
                SqlOpenQuery(0, null);
                O = (object[])ReadSelect((0));
                if (O[0] != 0)
                {
                    ShowM("Nie wszystkie wybrane pozycje mają wypełnione nr rachunku lub nr banku.", "Przelewy", 0, 0);
                    return;
                }
                // Rows lacking ids were rejected above, so this counts distinct bank/account
                // pairs: three rows all on one pair give 1 and proceed, while rows on two pairs
                // give 2 and are refused.
                this.SqlSetCommand((string)(@" SELECT count(*) FROM (select id_sl_bank,id_rach_bank from ks_przelew WHERE id in (" + st + ") and (id_sl_bank is not null or id_rach_bank is not null) group by id_sl_bank,id_rach_bank) aaa "));
                this.SqlAddParameterT<string>("_iddd", st);
                SqlOpenQuery(0, null);
                O = (object[])ReadSelect((0));
                if (O[0] == 1)
                {
                    // The lowest existing transfer number among the selected rows becomes the
                    // number for all of them.
                    this.SqlSetCommand((string)(@" SELECT min(nr_przelewu) FROM ks_przelew WHERE id in (" + st + ") "));
                    SqlOpenQuery(0, null);
                    O = (object[])ReadSelect((0));
                    _data = this.Data();
                    this.SqlSetCommand((string)(@" UPDATE ks_przelew SET nr_przelewu=:_nr_przelewu,status='1',d_przelewu=:_d::date WHERE id in (" + st + ")"));
                    this.SqlAddParameter("_nr_przelewu", O[0]);
                    this.SqlAddParameterT<string>("_iddd", st);
                    this.SqlAddParameter("_d", _data);
                    SqlOpenQuery(0, null);
                    this.GridRefresh("ZR05");
                    return;
                }
                else
                {
                    ShowM("Wybrane pozycje mają różne banki lub rachunki.", "Przelewy", 0, 0);
                    return;
                }
            }
        }
    }
}
