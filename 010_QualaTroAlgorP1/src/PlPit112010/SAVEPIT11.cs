/*
 * After confirmation, sets the inherited pesel, waliduj and save fields, then runs the PIT11XML9
 * algorithm to write PIT-11 declarations as XML.
 */
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace QualaTro.Algor.P1.PlPit112010
{
    public class SAVEPIT11 : AlgorBase
    {
        public void A00()
        {
            il = RecCount();
            if (il>0)
            {
               k = ShowM("Czy chcesz zapisać deklaracje PIT-11 w dokumencie XML ?","Płace",4,1);
               if(k!=6) return;
               // These values must be assigned before RunAlgor, since they are in place when it
               // starts.
               pesel = "";
               waliduj = false;
               save = true;
               RunAlgor("PIT11XML9");
               GridRefresh("PA09A");
               ShowM("Zapisanie deklaracji jest zakończone.","Płace",0,0);
            }
        }
    }
}
