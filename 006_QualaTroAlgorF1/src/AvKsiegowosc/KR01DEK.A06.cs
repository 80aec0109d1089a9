/*
 * Decides whether a ks_dekret record may be edited. It sets result to false and returns at the
 * first check that fails: first a non-null lp_dz on the record, then a true "bloka" field on the
 * master, read after COMBOSUB runs.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public partial class KR01DEK : AlgorBase
    {
        public void A06()
        {
            //implementacja warunków wstepnychA
            T = ReadField("id");
            // The select yields one boolean column, which the next lines bind to the record's id
            // and read from command slot 0.
            SqlSetCommand(" select  lp_dz is not null from ks_dekret where id=:id", 0);
            SqlAddParameter(0, "id", T[0]);
            SqlOpenQuery(0);
            T6 = ReadSelect(0);
            if (T6[0])
            {
                ShowM("Blokada Lp dziennika", "Komunikat", 0, 2);
                result = false;
                return;
            }
            // This runs only when the lp_dz check passes.
            RunAlgor("COMBOSUB", 3);
            TM = ReadFieldMaster2("bloka");
            if (TM[0])
            {
                ShowM("Dowód zablokowany nie można poprawiać.", "Komunikat", 0, 2);
                result = false;
                return;
            }
        }
        
    }
}
