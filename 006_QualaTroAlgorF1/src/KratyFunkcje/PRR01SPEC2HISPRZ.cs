
namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class PRR01SPEC2HISPRZ : AlgorBase
    {
        /// <summary>отменить изменения калькуляция Kraty</summary>
        /// <remarks>
        /// setcfg(at.getformkind('x1', ifthen(formdesign(), 0, 1), 'PRR01SPEC2HISPRZ')>=0)
        /// if(at.getformkind('x1', ifthen(formdesign(), 0, 1), 'PRR01SPEC2HISPRZ')<0,
        /// do(define('st', gridselrow('PRR01SPEC2HIS'))
        /// define('st1', at.tostring(gridselrow('PRR01SPEC2HIS'), null))
        /// define('c', at.ascii(',', 1))
        /// define('n', at.splitcount(st1, c))
        /// ifthen(n != 1,
        /// do(showm('Zaznaczono więcej niż jeden rekord!', '', 'Kraty', 0, 2)
        /// return('')))
        /// ifthen(not(isempty(st)),
        /// do(define('t', readfield('id_kro_zlec_spec'))
        /// sqlsetcommand('SELECT kraty.kro_kalkulacja_kopie_przywroc(:_id_kro_zlec_spec::bigint,:_id::bigint)')
        /// sqladdparameterT('_id_kro_zlec_spec', 'bigint', at.elt(t, 0))
        /// sqladdparameterT('_id', 'bigint', st)
        /// sqlopendml()
        /// gridrefresh('PRR01SPEC2' + at.elt(t, 0))
        /// gridrefresh('PRR01LMKALK')
        /// gridrefresh('PRR01PARKALK')
        /// showm('Przywracanie zakończone!')
        /// return(''))
        /// showm('Nie zaznaczono żadnego rekordu!', '', 'Kraty', 0, 2)),
        /// mk_showform('x1', 'PRR01SPEC2HISPRZ', '', ifthen(0, [-1, 0, ''], ['', -1, '', '', 0, -1, '', 0, 0, '', '', '', 1, 'none', '', '', '', '', '', '', '', '', 'self', '', '', '', '', 0, 0, 0, 0, '', '', '', 1, 'none', '', -6, 0, -3, 'pixel', 'pixel', '', 0, 0, '', 439, 0]),
        /// if(iserror(), [-1, errormessage()], 1))</remarks>
        public void A00()
        {
            // Restores a saved calculation copy for the current order item from exactly one
            // selected history row; zero or several selected rows only show a warning.
            st = GridSelRow("PRR01SPEC2HIS");
            st1 = ToString(GridSelRow("PRR01SPEC2HIS"), null);
            c = ",";
            // The selection is counted by splitting its text form on commas, so one selected row
            // gives a count of 1 and two rows give 2.
            n = SplitCount(st1, c);
            if ((n != 1))
            {
                ShowM("Zaznaczono więcej niż jeden rekord!", "Kraty", 0, 2);
                return;
            }
            // With a count of 1 an empty selection can still get here, so it is checked separately
            // and falls through to the "nothing selected" message.
            if ((!IsEmpty(st)))
            {
                // The order item id comes from the current record's field, while the history row
                // id comes from the grid selection; both go to the restore function as bigint.
                T = ReadField(new[] { "id_kro_zlec_spec" });
                SqlSetCommand("SELECT kraty.kro_kalkulacja_kopie_przywroc(:_id_kro_zlec_spec::bigint,:_id::bigint)");
                SqlAddParameterT<long>("_id_kro_zlec_spec", T[0]);
                SqlAddParameterT<long>("_id", st);
                SqlOpenDml();
                // Refreshed only after the restore runs, so the item grid and both calculation
                // grids show the restored values.
                GridRefresh("PRR01SPEC2", T[0]);
                GridRefresh("PRR01LMKALK");
                GridRefresh("PRR01PARKALK");
                ShowM("Przywracanie zakończone!", "Kraty", 0, 0);
                return;
            }
            ShowM("Nie zaznaczono żadnego rekordu!", "Kraty", 0, 2);
        }
    }
}
