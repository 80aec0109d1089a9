/*
 * Calls one database function for the base class's year and month, between progress start and
 * stop, then shows a message.
 */
using System.Windows.Forms;
using QualaTro.Algor.F1;

namespace QualaTro.Algor.F1.KsDbf
{
    public class IMPALLEFAK : AlgorBase
    {
      
        
        public void A00()
        {
            base.ProgressStart();

            base.SqlSetCommand(" SELECT dane.alle_wczytaj_faktury(:_rok::int2,:_mc::int2) ", 0);
            // Values are bound as short to match the int2 casts in the SQL.
            base.SqlAddParameter<short>("_rok", base.rok);
            base.SqlAddParameter<short>("_mc", base.mc);
            base.SqlOpenDml();

            base.ProgressStop();
            base.ShowM("Import zakończony", "Import", 0, 0);
        }
    }
}
