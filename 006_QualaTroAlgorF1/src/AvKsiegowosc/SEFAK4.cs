/*
 * A10 and A12 both refresh the SEFAK1 counters; only A10 then refreshes the SEFAK1 grid by the
 * master record id.
 */
using QualaTro.Algor;
using System.Windows;

using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class SEFAK4 : AlgorBase
    {

        public void A10()
        {


            RefreshCounters("SEFAK1");


            T = ReadFieldMaster("id");
            GridRefresh("SEFAK1", T[0]);

        }

        public void A12()
        {


            RefreshCounters("SEFAK1");


        }


    }
}
