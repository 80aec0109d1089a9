/*
 * Multiplies the first value read from field "cena1w" by the first value of master field "kurs"
 * and saves the product as "cena1".
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CyvoDor
{
    public class OR01SPEC_cena1w : AlgorBase
    {
        public void A03()
        {
            TCen = (object[])ReadField2(new string[] { "cena1w" });
            TKurs = (object[])ReadFieldMaster2(new string[] { "kurs" });

            // Only element 0 of each array is used.
            c = TCen[0] * TKurs[0];
            SaveField("cena1", c);
        }
    }
}
