/*
 * A01 keeps the starting id_ks_waluta in TT1 for A03 to compare, so it must run first; on a
 * change, kurs becomes "0.0" and HR20DRACH_kwota_w_wal runs.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR20DRACH_id_ks_waluta : AlgorBase
    {
        public void A01()
        {
            TT1 = ReadField(new string[]{"id_ks_waluta"});
        }

        public void A03()
        {
            TT2 = ReadField(new string[]{"id_ks_waluta"});
            if (!Equals(TT1[0], TT2[0]))
            {
                SaveField("kurs", "0.0");
                RunAlgor("HR20DRACH_kwota_w_wal", 10);
            }
        }
    }
}
