/*
 * Computes a line amount as t[11] times t[14], rounded to two places, and passes it with a running
 * row number to DruY; when j is 0 it also goes to DTVAdd.
 */
using QualaTro.Algor;
using QualaTro;

namespace QualaTro.Report.M1.FaktRtfy
{
//-----------------------------------------------------
    public partial class GFAKTURARTF : ReportBase
    {
//-----------------------------------------------------
       public void A31()//***** процедура основных данных сумм
        {
               // Incremented before DruY, so each call numbers its row one past the previous call.
               _lporz = _lporz + 1;
               wart = Round(t[11] * t[14], 2);
               DruY("a11", _lporz, t[7] + t[8], t[10], t[11], t[14], wart);
               // The amount sent here is wart multiplied by znak, so znak sets its sign.
               if (j == 0) { DTVAdd("PVAT", "__", wart * znak); }
       }
//-----------------------------------------------------
    }
//-----------------------------------------------------
}
