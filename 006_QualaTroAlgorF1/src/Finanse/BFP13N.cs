/*
 * Flips the boolean status of ks_notaods_poz rows chosen in the grid, or failing that the first id
 * field value, then refreshes grid FP13 and confirms.
 */
using System;
using System.Text.RegularExpressions;
using QualaTro.Algor.F1;

namespace QualaTro.Algor.F1.Finanse
{
    public class BFP13N:AlgorBase
    {

        public decimal min_kwota;
        public void A00()
        {
            panelName = PanelName();
            T = ReadField("id");
            st = GridSelRow();
            if (IsEmpty(st))
            {
                st = ToString(T[0]);
            }
            if (!IsEmpty(st))
            {
                string ids = Convert.ToString(st);
                // Only digits, whitespace and commas pass because st is pasted into the IN list;
                // empty input also fails here.
                if (!Regex.IsMatch(ids ?? "", @"^[\d\s,]+$"))
                {
                    return;
                }
                // True becomes false; false or null becomes true.
                sel = "update ks_notaods_poz set status =case when status = true then false else true end where id in ("+ st+") ";
                SqlSetCommand(sel);
                SqlOpenQuery();
                KOM = ReadSelect(0);

                GridRefresh("FP13", st);
                ShowM("Zmiana blokady została wykonana");
            }
        }
    }
}
