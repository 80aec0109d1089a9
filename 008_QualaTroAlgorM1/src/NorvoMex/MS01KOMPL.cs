/*
 * Blocks editing once kit-assembly documents exist: A04, A06 and A11 all run A44, which looks for
 * RWKOM or PWKOM documents linked to the master id and, if found, warns and sets result to false.
 */
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Algor.M1.NorvoMex
{
    public class MS01KOMPL : AlgorBase
    {
        public void A04() { A44(); }
        public void A06()
        {
            A44();
        }
        public void A11()
        {
            A44();
        }
 
        public void A44()
        {
            T = ReadFieldMaster("id");
            // A record with no id cannot have linked documents yet, so the check is skipped.
            if(!IsEmpty(T[0]))
            {
                SqlSetCommand(" select exists (SELECT 1 FROM mg_velsavik_pozycje p left join mg_velsavik d on d.id=p.id_mg_velsavik left join mg_dowody d1 on d1.id=d.id_mg_dowody WHERE p.id_mg_slin=:_id and d1.typdo~'RWKOM|PWKOM')", 0);
                SqlAddParameterT<long>("_id", T[0]);
                SqlOpenQuery(0);
                EXISTS =  ReadSelect(0);
                if(EXISTS[0])
                {
                    ShowM("Edycja niemożliwa  - istnieją już dokumenty kompletacyjne", "Komunikat", 0, 2);
                    result = false;
                }
            }
        }
    }
}
