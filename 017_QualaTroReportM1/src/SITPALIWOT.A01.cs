/*
 * For one row held in t, A01 passes all twelve fields to DruP under "p01" unless analit is set,
 * then hands two field pairs to DTVAdd under four keys, and finally keeps one field in n_sit,
 * n_kie, n_dzial or n_rej, depending on order, while clearing the other three.
 */
using QualaTro.Algor;
namespace QualaTro.Report.M1
{
    namespace SprzetTransport2
    {
        public partial class SITPALIWOT : ReportBase 
        {
            public void A01() 
            {
                if (!this.analit) 
                {
                    if (this.zero_rap) 
                    {
                        DruP("p01",t[0],t[1],t[2],t[3],t[4],t[5],t[6],t[7],t[8],t[9],t[10],t[11]);
                    }
                    else 
                    {
                        // With zero_rap off, the row reaches DruP only when t[9] or t[11] is
                        // non-zero; if both equal 0.0m it is skipped.
                        if (t[9] != 0.0m || t[11] != 0.0m)
                        {
                            DruP("p01",t[0],t[1],t[2],t[3],t[4],t[5],t[6],t[7],t[8],t[9],t[10],t[11]);
                        }
                    }
                }
                // These DTVAdd calls run whether or not analit is set, pairing t[8] with t[9] and
                // t[10] with t[11].
                DTVAdd("RODZPAL1",t[8],t[9]);
                DTVAdd("RODZPAL2",t[10],t[11]);
                DTVAdd("RODZPALALL1",t[8],t[9]);
                DTVAdd("RODZPALALL2",t[10],t[11]);
                if (order == "2") 
                {
                    n_sit = t[5];
                    n_dzial="";   n_kie="";   n_rej="";
                }
                else  if (order == "3") 
                {
                    n_sit="";
                    n_dzial="";   n_kie =t[7];   n_rej="";
                }
                else  if (order == "4") 
                {
                    n_sit="";   n_dzial =t[1];   n_kie="";   n_rej="";
                }
                else 
                {
                    // Any order other than "2", "3" or "4", including null, lands here.
                    n_sit="";   n_kie="";n_dzial="";   n_rej=t[0];
                }
            }
        }
    }
}
