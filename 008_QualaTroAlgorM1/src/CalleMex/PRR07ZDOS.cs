/*
 * A19 saves the first "id" value as text under view key :PRR07ZDOS_ID_KONTR, and A29 stores
 * "ANULUJ" there instead.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR07ZDOS : AlgorBase
    {
        public void A19()
        {
            T = base.ReadField("id");
            this.SaveView(":PRR07ZDOS_ID_KONTR", T[0].ToString());
        }
        public void A29()
        {
            base.SaveView(":PRR07ZDOS_ID_KONTR", "ANULUJ");
        }
    }
}
