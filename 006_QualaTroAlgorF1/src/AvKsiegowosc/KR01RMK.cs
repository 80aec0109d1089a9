/*
 * Form handlers for KR01RMK: A00 opens the user panel, A09 converts two foreign-currency amounts
 * to base amounts through a database function, and A11 blocks the action when the entry has
 * nonzero installments in months before the F1 module's current period.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KR01RMK : AlgorBase
    {
        public void A00()
        {
            AnyUserPanel("KR01RMK");
        }
        public void A09()
        {
            // Both queries share id, date, table number and rate from these fields; only the
            // amount differs, kwotaw_start for the first and kwotaw_rat for the second.
            T = ReadField(new string[] { "id_ks_waluta","data_kurs","nr_tabeli","kurs","kwotaw_start","kwotaw_rat" });
            SqlSetCommand(@"SELECT iksys.kurs_walut_kwota(:kwotaw::numeric,:nr_tab::numeric,:data::date,:id::int8)");
            SqlAddParameterT<long>("id", T[0]);
            SqlAddParameterT<DateTime>("data", T[1]);
            SqlAddParameterT<short>("nr_tab", T[2]);
            SqlAddParameterT<decimal>("kurs", T[3]);
            SqlAddParameterT<decimal>("kwotaw", T[4]);
            SqlOpenQuery(0);
            START = ReadSelect(0);
            // Results are written back only when a currency id is set.
            if (!IsEmpty(T[0]))
            { 
                SaveField("kwota_start",START[0]);
            }
            SqlSetCommand(@"SELECT iksys.kurs_walut_kwota(:kwotaw::numeric,:nr_tab::numeric,:data::date,:id::int8)");
            SqlAddParameterT<long>("id", T[0]);
            SqlAddParameterT<DateTime>("data", T[1]);
            SqlAddParameterT<short>("nr_tab", T[2]);
            SqlAddParameterT<decimal>("kurs", T[3]);
            SqlAddParameterT<decimal>("kwotaw", T[5]);
            SqlOpenQuery(0);
            RATA = ReadSelect(0);
            if (!IsEmpty(T[0]))
            {
                SaveField("kwota_rat",RATA[0]);
            }
        }
        public void A11()
        {
            T = ReadField(new string[] { "id" });
            // Row tuples compare element by element, so (2023,1,12) < (2024,1,1) because the first
            // element decides.
            s1 = "\r\n            \tselect exists (select 1 from\r\n            \t\t\t  public.ks_rozlokres_mc  r where id_ks_rozlokres_def=:id and rata <>0 and\r\n            \t\t\t  (select (r.rok_kal,r.ksiegi,r.mc_kal)<(m.rok_kal,m.ksiegi,m.mc_kal) from iksys.moduly m where m.modul='F1'))\r\n            \t\t";
            SqlSetCommand(s1);
            SqlAddParameterT<long>("id", T[0]);
            SqlOpenQuery(0);
            T2 = ReadSelect(0);
            // Setting result to false after the message stops the caller's action.
            if (T2[0])
            {
                ShowM("Ta pozycja była już rozliczana w miesiącach archiwalnych");
                result=false;
            }
        }
    }
}
