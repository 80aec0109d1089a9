/*
 * Multiplies the first element of field cena1w by the first element of master field kurs and saves
 * the result as cena1.
 */
using System;
namespace QualaTro.Algor.M1.CyvoDor
{
    public class OR02NAPSPEC2_cena1w: QualaTro.Algor.AlgorBase{
        public void A03()
        {
            TCen = (System.Object[])ReadField2("cena1w");
            TKurs = (System.Object[])ReadFieldMaster2("kurs");
            // Only element 0 of each array is used.
            c = TCen[0] * TKurs[0];
            SaveField("cena1", c);
        }
    }
}
