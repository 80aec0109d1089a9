/*
 * Asks for confirmation, then opens the signing certificate. It signs each saved but unsigned
 * PIT1117 declaration for the year read from the PA09A toolbar field, and refreshes that grid
 * afterwards. The certificate must be open before any DeklPodpisz call.
 */
using System.Linq;
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace QualaTro.Algor.P1.PlPit112010
{
    public class PODPISZPIT11 : AlgorBase
    {
        public void A00()
        {
            il = RecCount();
            // Nothing happens when RecCount returns zero or less.
            if (il>0)
            {
               _rok = ToInt(GetToolStripValue("PA09A","PA09A_rok"));
               k = ShowM("Czy chcesz podpisać deklaracje PIT-11 ?","Płace",4,1);
               // Any answer other than 6 stops before the certificate is touched.
               if(k!=6) return;
               x = DeklCertOpen();
               // A nonzero result from DeklCertOpen aborts without querying or signing.
               if(x!=0) 
               {
                   _=ShowM("Nie ma certyfikatu","",0,0);
                   return;    
               }
               SqlSetCommand(" select id from pl_pit11_2010 where rok=:_rok and kod_deklaracji='PIT1117' and save=true and podpis=false ");
               SqlAddParameter("_rok", _rok);
               SqlOpenQuery();
               dynamic row;
               while(SqlRead(out row))
               {  
                  DeklPodpisz(row[0]);
               }
               // podpis is recomputed for every row of the year, from whether dekl_signed is
               // non-empty. Rows whose signing left no signature stay false and are picked up
               // again by the next run.
               SqlSetCommand("  update pl_pit11_2010 set podpis=(length(coalesce(dekl_signed,''))>0) where rok=:_rok and kod_deklaracji='PIT1117'  ");
               SqlAddParameter("_rok",_rok);
               SqlOpenQuery();
               DeklCertClose();
               GridRefresh("PA09A");
               _=ShowM("Podpisanie deklaracji jest zakończone.","Płace",0,0);
            }
        }
    }
}
