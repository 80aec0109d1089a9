/*
 * Prints report sections: A03 prints each stored "WAL" row and then the "PLN" totals, setting wn,
 * ma and px before each A10 call; A02 prints a t2z block only when lp_2 exceeds 1, then resets
 * lp_2.
 */
namespace QualaTro.Report.F1.KsWalutowe2
{
    using QualaTro.Algor;
    
    public partial class BOWAL : ReportBase
    {

        public void A02()
        {

            // When lp_2 is 0 or 1 nothing is printed, but lp_2 is still reset to 0.
            if (lp_2 > 1)
            {

                DruT("p06", t2z);
                wn = t2z[3];
                ma = t2z[4];




               
                px = "P02";    A10();








                DruP("p03", "","","","","","");
            }


           lp_2 = 0;







        }




        public void A03()
        {






            r = DTVCount("WAL");



           // Rows are indexed from 1 to r inclusive, so when r is 0 the loop body never runs.
           for (int i=1; i<=r; i++)
            {

              KeyV = DTVReadKeyV("WAL", i);
              t = DTVTabl("WAL", KeyV);



              il_linii = DruY("p01",t[2],t[3],t[4],t[5],t[6]);

              wn = t[5];
              ma = t[6];



               
              px = "P01";    A10();





            }








                DTVDru("PLN", "p02", "tp");

                wn = DTVRead("PLN", "PLN", 5);
                ma = DTVRead("PLN", "PLN", 6);

                px = "P02"; A10();


              DTVRemove("WAL");
              DTVRemove("PLN");






              DruP("p04","","","","","","");





        }




    }
}
