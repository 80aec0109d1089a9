/*
 * Refuses the current operation on a master record that already has lines on documents of type
 * RWKOM or PWKOM. Three handlers hand off to one shared check, which queries the database and, on
 * a match, shows a message and sets result to false.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Microsoft.CSharp;
using Microsoft.CSharp.RuntimeBinder;
using System.Linq.Expressions;
namespace QualaTro.Algor.M1.NorvoMex

{
    public class MS01KOMPL1 : AlgorBase
    {
        public void A04()
        {
            A44();
        }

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
            T = (Object[])ReadFieldMaster("id");
             // With an empty id no query runs and result is left as it was.
             if (!(IsEmpty(T[0])))
            {
                this.SqlSetCommand(" select exists (SELECT 1 FROM mg_velsavik_pozycje p left join mg_velsavik d on d.id=p.id_mg_velsavik left join mg_dowody d1 on d1.id=d.id_mg_dowody WHERE p.id_mg_slin=:_id and d1.typdo~'RWKOM|PWKOM')");
                this.SqlAddParameterT<long>("_id", T[0]);
                this.SqlOpenQuery();
                EXISTS = (Object[])this.ReadSelect();
                if (EXISTS[0])
	                 {
                    this.ShowM("Edycja niemożliwa  - istnieją już dokumenty kompletacyjne", "Komunikat", 0, 2);
                    result=false;
	                 }
            }
        }
    }
}
