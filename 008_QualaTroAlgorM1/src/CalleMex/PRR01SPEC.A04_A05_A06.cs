/*
 * Three handlers check the master record's status before an action: A04 and A06 read it into the
 * shared OF array and block the action by setting result to false, while A05 hands off to
 * PRR02SPEC.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CalleMex
{
    public partial class PRR01SPEC: AlgorBase
    {
        public void A04()
        {
            OF = (object[])ReadFieldMaster( "status");
            // Status 1 and -1 both block adding.
            if (OF[0] == 1 || OF[0] == -1)
            {
                ShowM("Oferta w realizacji lub anulowana - nie można dodawać", "Kraty");
                result = false;
            }
        }
        public void A05()
        {
            RunAlgor("PRR02SPEC", 5);
        }


        public void A06()
        {
            OF = (object[])ReadFieldMaster2( "status" );
            if(OF[0]==-1  )
            {
                ShowM("Oferta anulowana - nie można poprawiać", "Kraty");
                result = false;
            }
            // Status 1 only shows a warning and leaves result unchanged, so the edit can go ahead.
            if(OF[0]==1) 
            {
                ShowM("Oferta w realizacji - można poprawiać tylko niektóre pola.", "Kraty");
            }
            
        }
    }
}
