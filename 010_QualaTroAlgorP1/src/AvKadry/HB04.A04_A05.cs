/*
 * A04 checks that the chosen year, month and day form a real date, loads the id_ka_umowy grid
 * combo and stores the current row in iRec; A05 runs A03 and then saves id_sl_zlece and konto from
 * that iRec row.
 */
using System;
using QualaTro.Algor;
using System.Data.SqlTypes;
using System.Data.OleDb;

namespace QualaTro.Algor.P1.AvKadry
{
    public partial class HB04:AlgorBase
    {
        public void A04()
        {
            r = GetToolStripValue("HB04","HB04_rok");
            m = GetToolStripValue("HB04","HB04_mc");
            d=  ReadCombo("CBDZIEN");      
            SqlSetCommand(@" SELECT valid_data(:r::text||'-'||:m::text||'-'||:d::text,'1900-01-01'::text)", 0);
            SqlAddParameterT<Int16>("r",r);
            SqlAddParameterT<Int16>("m", m);
            SqlAddParameterT<string>("d", d);
            SqlOpenQuery(0);
            D = (object[])ReadSelect(0);
            // A result containing 1900 means the query fell back to its '1900-01-01' argument, so
            // the day is reported as missing and result is set to false.
            if (Contains(ToString(D[0]), "1900")) { ShowM("Dany dzień w tym miesiącu nie istnieje", "Komunikat", 0, 2); result = false; }
            sel = "select id as v, nazwisko||' '||imie||' '||nr_prac as k from place.v_umowy  where prac='P' order by nazwisko";
            GridSetComboSelect("id_ka_umowy", sel);
            iRec = PosCP(0);
            
        }
        public void A05()
        {
            A03();
            T = ReadCP(0, iRec, "id_sl_zlece", "konto");
            SaveField("id_sl_zlece", T["id_sl_zlece"], "konto", T["konto"]);
        }
    }
}
