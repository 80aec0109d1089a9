/*
 * Recalculates a payroll component from a net amount for the selected master record. It refuses
 * archived months, finds a non-macro component by the name in _skladnik, and passes the contract,
 * list, component id and _kwota to the database function place.netto. It then reruns the panel's
 * algorithm and shows any text the function returned.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.Place
{
    public class BPN01NETTO1: AlgorBase
    {
        public void A00()
        {
            r = ToInt(rokKal);
            m = ToInt(mcKal);
            TN = RMKalArchiw("P1", r, m);
            // Runs before anything is read, so archived months stay untouched.
            if (TN) { ShowM("W archiwalnym miesiącu nie można przeliczać", "Płace",0,2); return; }
            

             T = ReadFieldMaster("id", "id_ka_umowy", "id_pl_listy");
             if (IsEmpty(T[0])) return;
             _skladnik = GetValue("_skladnik");
             _kwota = GetValue("_kwota");
             // In PostgreSQL ~ is a regex match, so any s_rodz containing W qualifies.
             SqlSetCommand("select id from pl_skladniki where  nazskl=:_skladnik and s_rodz~'W' and macro is null");
             SqlAddParameterT<string>("_skladnik", _skladnik);
             SqlOpenQuery();
             SKL = ReadSelect();
             mpn = MasterPanelName();
             // With no matching component, place.netto is never called.
             if(!IsSelect) { ShowM("Brak prawidłowego składnika", "Płace"); return; }
           
             SqlSetCommand(" SELECT place.netto(:id_ka_umowy::bigint,:id_pl_listy::bigint,:id_pl_skladniki::bigint,:netto::numeric,0::numeric,1::int) ");
             SqlAddParameterT<long>("id_ka_umowy",T[1]);
             SqlAddParameterT<long>("id_pl_listy", T[2]);
             SqlAddParameterT<long>("id_pl_skladniki", SKL[0]);
             SqlAddParameterT<decimal>("netto", ToDecimal(_kwota));
             SqlOpenQuery();
             KOM = ReadSelect();
            // PN01S reruns itself; any other master panel runs PN02S.
            if(mpn=="PN01S")
                RunAlgor("PN01S"); else
                RunAlgor("PN02S");
           // Shows the first returned column only when it is non-empty.
           if (KOM[0]!="")
              ShowM(KOM[0], "Płace", 0, 0);
        }
    }
}
