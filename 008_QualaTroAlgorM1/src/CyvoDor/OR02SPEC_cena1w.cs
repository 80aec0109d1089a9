/*
 * Stores in cena1 the first cena1w value multiplied by the first kurs value from the master
 * record.
 */
using QualaTro.Algor;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Algor.M1.CyvoDor
{
    public class OR02SPEC_cena1w : AlgorBase
    {
        public void A03()
        {
            TCen = (object[])ReadField2("cena1w");
            TKurs = (object[])ReadFieldMaster2("kurs");

            // Only element 0 of each array is read, so an empty array throws here.
            c = TCen[0] * TKurs[0];
            SaveField("cena1", c);
        }
    }
}
