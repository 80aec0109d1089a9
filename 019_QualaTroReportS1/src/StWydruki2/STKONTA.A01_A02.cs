/*
 * A01 passes one t1 row to DruP and two DTVAdd calls, picking its pln columns by typ; A02 zeroes
 * licznik and r_pln.
 */
using Microsoft.CSharp.RuntimeBinder;

using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki2
{
    public partial class STKONTA : ReportBase
    {

        public void A01()
        {
// Typ "B" takes columns 5 and 7, any other typ takes 6 and 8.
if(typ == "B")
{
pln = t1[5];
plnr = t1[7];
}
else
{
pln = t1[6];
plnr = t1[8];
}
DruP("p03"
,t1[1]
,ToString(t1[2])
,t1[3]
,t1[4]
, pln, plnr
,t1[9], "");
DTVAdd(keyT,t1[4],t1[10], pln, plnr);
DTVAdd("keyZ"
,t1[4], pln, plnr);
        }


        public void A02()
        {
            licznik=0;r_pln=0m;
        }



    }
}
